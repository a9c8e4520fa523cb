/*
 * Checks a user name and password against the USERROLE table. Both come from posted form fields,
 * or from the query string when no name was posted. On a match it stores the upper-cased name in
 * the session and in a non-persistent forms-authentication cookie. It then runs the table setup in
 * clsCreateTables and redirects to the blood group master. Otherwise it writes a mismatch message
 * with a link back to SimpleLogin.htm.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelreTor;


namespace BloodBank
{
public class Verify : System.Web.UI.Page
{
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        String id = Common.MyCStr(Request.Form["name"]);
        String pw = Common.MyCStr(Request.Form["pass"]);

        // The password is switched along with the name, so both always come from the same source.
        if (id == "")
        {
            id = Common.MyCStr(Request.QueryString["name"]);
            pw = Common.MyCStr(Request.QueryString["pass"]);
        }

        // Single quotes are doubled so each value stays inside its quoted literal in the filter
        // string.
        DataTable dt = TableOperation.getTable("USERROLE", "Username='" + id.ToUpper().Replace("'", "''") + "' and Lpass='" + pw.Replace("'", "''") + "'", "", "");

        if (dt != null)
        {
            if (dt.Rows.Count > 0)
            {
                // Compares the first returned row again in code, ignoring case and surrounding
                // spaces on both values.
                if (Common.MyCStr(dt.Rows[0]["username"]).Trim().ToUpper() == id.Trim().ToUpper() && Common.MyCStr(dt.Rows[0]["lpass"]).Trim().ToUpper() == pw.Trim().ToUpper())
                {
                    Session["user"] = Common.MyCStr(id.ToUpper());
                    FormsAuthentication.SetAuthCookie(id.ToUpper(), false);
                    // Session["user"] is set before this call because createDefaultBloodComp reads
                    // it for its createby column.
                    clsCreateTables.createAllAP_BloodBankTables();
                    Session["FirstLogin"] = "Yes";
                    Response.Redirect("BloodGroupMaster.aspx?welcome=" + id);
                    
                }
                else
                {
                    Response.Write("<center>User Name or Password not Matched" + "<br>");
                    Response.Write("<a href='SimpleLogin.htm'>Back to Login</a></center>");
                }
            }
            else
            {
                Response.Write("<center>User Name or Password not Matched" + "<br>");
                Response.Write("<a href='SimpleLogin.htm'>Back to Login</a></center>");
            }
        }
    }
}
}
