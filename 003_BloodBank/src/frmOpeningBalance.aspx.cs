/*
 * Saves opening balance data sent from the browser through an ASP.NET client callback. Page_Load
 * registers loadCombo to run at startup and defines CallServer. RaiseCallbackEvent hands the raw
 * argument to clsOpnBalance.parseAndSave and keeps the result as text in retval. GetCallbackResult
 * returns that text to ReceiveServerData.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Common;
using TelreTor;
using System.Security.Cryptography;

namespace BloodBank
{
    public partial class frmOpeningBalance : System.Web.UI.Page, ICallbackEventHandler
    {

        public string retval;

        protected void Page_Load(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:loadCombo();", true);

            ClientScriptManager cs = Page.ClientScript;

            String cbReference = cs.GetCallbackEventReference(this, "arg", "ReceiveServerData", "null");
            String callbackScript = "function CallServer(arg, context)" +
                 " {" + cbReference + "; }";
            cs.RegisterClientScriptBlock(this.GetType(), "CallServer",
                callbackScript, true);
            return;
        }

        public string GetCallbackResult()
        {
            return retval;
        }

        public void RaiseCallbackEvent(String Arg)
        {
            clsOpnBalance objeClsOpnBlnc = new clsOpnBalance();

            // The whole client string goes to clsOpnBalance as received; the page does not inspect
            // it.
            retval = objeClsOpnBlnc.parseAndSave(Arg).ToString();


        }
    }
}
