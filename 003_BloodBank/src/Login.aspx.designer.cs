namespace BloodBank
{
    public partial class Account_Login
    {
        protected global::System.Web.UI.WebControls.HyperLink RegisterHyperLink;
        protected global::System.Web.UI.WebControls.Login LoginUser;
    }
}
