using System;
using System.Web;
using System.Web.UI;

namespace BloodBank
{
    public partial class Account_Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(this.Request.QueryString["ReturnUrl"]);
        }

        // What Verify sets for a login, once the Login control has signed the user in.
        protected void LoginUser_LoggedIn(object sender, EventArgs e)
        {
            Session["user"] = this.LoginUser.UserName.ToUpper();
            clsCreateTables.createAllAP_BloodBankTables();
            Session["FirstLogin"] = "Yes";
        }
    }
}
