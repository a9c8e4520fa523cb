/*
 * Holds the company name and three address lines as process-wide static strings, each starting
 * empty.
 */
namespace TelreTor
{
   public class clsCompanyInfo
    {
        public static string companyName = "";
        public static string companyAddress1 = "";
        public static string companyAddress2 = "";
        public static string companyAddress3 = "";
    }
}
