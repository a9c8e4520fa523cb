/*
 * Ends the forms-authentication login on any page built on this master when the session holds no
 * user name, so a request without a session user also loses its forms login.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelreTor;

namespace BloodBank
{
    public class SiteMaster : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder HeadContent;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected LoginView HeadLoginView;
        protected Menu NavigationMenu;
        protected ScriptManagerProxy ScriptManagerProxy1;
        protected UpdatePanel UpdatePanel2;
        protected ContentPlaceHolder MainContent;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Trimming first means a session user value of only spaces counts the same as an empty
            // one.
            if (Common.MyCStr(Session["user"]).Trim().Length == 0)
            {
                FormsAuthentication.SignOut();
            }
        }
    }
}
