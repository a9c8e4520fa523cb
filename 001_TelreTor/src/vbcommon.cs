using System;
using System.Security.Cryptography;
using System.Text;
using TelreTor;

namespace SomeVBFunctions
{
    /// <summary>
    /// Number formatting and password hashing shared by the projects.
    /// </summary>
    public static class vbcommon
    {
        public static string myformat(Object chamt, Int32 style, Boolean showdc, Boolean showzero, Int32 noOfcharacter, Boolean IndianCommaStyle, Boolean RoundAccordNoChar, Int32 DECIMALPLACES)
        {
            return Common.myformat(chamt, showdc, showzero, noOfcharacter, DECIMALPLACES, IndianCommaStyle, RoundAccordNoChar);
        }

        /// <summary>
        /// One-way: the hex SHA-256 of the user id and the password; stored in ERP_UserRole.PWD.
        /// </summary>
        public static string GetEncryptedPassword(string uid, string pwd)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(uid + ":" + pwd));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
