namespace BloodBank
{
    public partial class Account_ChangePassword
    {
        protected global::System.Web.UI.WebControls.ChangePassword ChangeUserPassword;
    }
}
