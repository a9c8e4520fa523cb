/*
 * Handles ASP.NET application events for the service. Only Application_Start does any work: when
 * the application starts, it makes the same clsCommon.CreateAllTables(null) call that the
 * CreateAllTables web method makes. The session, request, authentication, error and shutdown
 * handlers are empty.
 */
namespace FixedAssetsMgmtService
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Data.Common;
    using TelreTor;
    using FixedAssetsMgmtClasses;
    using System.Data.SqlClient;

    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(Object sender, EventArgs e)
        {
            // An exception from CreateAllTables here is thrown during application start-up.
            clsCommon.CreateAllTables(null);
        }

        protected void Session_Start(Object sender, EventArgs e)
        {
        }

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {
        }

        protected void Application_Error(Object sender, EventArgs e)
        {
        }

        protected void Session_End(Object sender, EventArgs e)
        {
        }

        protected void Application_End(Object sender, EventArgs e)
        {
        }
    }
}
