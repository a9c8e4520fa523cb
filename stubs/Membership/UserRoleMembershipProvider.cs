// Stand-in for a membership provider (the sign-in service the site's template pages Login.aspx and
// ChangePassword.aspx were written for, which can't be had here). It signs users in against the
// site's own USERROLE table (Username upper-case, Lpass), as Verify.aspx does, and changes Lpass.
// Only what the Login and ChangePassword controls call; everything else is not supported.
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Web.Security;

namespace UserRoleMembership
{
    /// <summary>
    /// Checks and changes passwords by running parameterized SQL on the "conn" connection string.
    /// Execute upper-cases the user name, turns null arguments into empty strings, and returns the
    /// scalar for statements that begin with lower-case "select", or else the count of affected
    /// rows. ValidateUser succeeds when at least one USERROLE row matches the name and the
    /// plain-text Lpass. ChangePassword succeeds only when its update changes a row, so a wrong old
    /// password gives false. The other members return fixed settings or throw
    /// NotSupportedException.
    /// </summary>
    public class UserRoleMembershipProvider : MembershipProvider
    {
        static int Execute(string sql, string user, string pass, string newPass)
        {
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["conn"].ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@user", (user ?? "").ToUpper());
                cmd.Parameters.AddWithValue("@pass", pass ?? "");
                cmd.Parameters.AddWithValue("@newpass", newPass ?? "");
                conn.Open();
                return Convert.ToInt32(sql.StartsWith("select") ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery());
            }
        }

        public override bool ValidateUser(string username, string password)
        {
            return Execute("select count(*) from USERROLE where Username=@user and Lpass=@pass", username, password, null) > 0;
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            return Execute("update USERROLE set Lpass=@newpass where Username=@user and Lpass=@pass", username, oldPassword, newPassword) > 0;
        }

        public override string ApplicationName { get; set; }
        public override bool EnablePasswordReset { get { return false; } }
        public override bool EnablePasswordRetrieval { get { return false; } }
        public override int MaxInvalidPasswordAttempts { get { return 0; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }
        public override int MinRequiredPasswordLength { get { return 0; } }
        public override int PasswordAttemptWindow { get { return 0; } }
        public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Clear; } }
        public override string PasswordStrengthRegularExpression { get { return ""; } }
        public override bool RequiresQuestionAndAnswer { get { return false; } }
        public override bool RequiresUniqueEmail { get { return false; } }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status) { throw new NotSupportedException(); }
        public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override MembershipUser GetUser(string username, bool userIsOnline) { throw new NotSupportedException(); }
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { throw new NotSupportedException(); }
        public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }
        public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
        public override void UpdateUser(MembershipUser user) { throw new NotSupportedException(); }
    }
}
