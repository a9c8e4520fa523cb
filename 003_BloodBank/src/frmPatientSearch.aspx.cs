/*
 * Searches admitted patients and shows the result in gridview1. The last result is kept in session
 * under SearchPatient so later requests can rebind without querying again. btnSearch_Click clears
 * that entry to force a fresh query.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Common;
using TelreTor;

namespace BloodBank
{
    public partial class frmPatientSearch : System.Web.UI.Page
    {
        DataTable dt;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void loadAdvancedSearch(string searchText)
        {
            lblSearchfor.Text = "Search Result for ";
            // Search text is HTML-encoded before display; blank input shows "All Patient".
            if (searchText.Trim().Length > 0)
            {
                lblSearchValue.Text = HttpUtility.HtmlEncode(searchText);
            }
            else
            {
                lblSearchValue.Text = "All Patient";
            }

            // When a cached table exists, the search text is ignored and the stored rows are
            // shown.
            if (Session["SearchPatient"] == null)
            {
                dt = TableOperation.getAdmittedPatient(searchText);
                Session["SearchPatient"] = dt;
            }
            else
            {
                dt = (DataTable)Session["SearchPatient"];              
            }
            gridview1.DataSource = dt;
            gridview1.DataBind();
            lblRecordCount.Text = Common.MyCStr(dt.Rows.Count) + " Record Found";
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Session["SearchPatient"] = null;
            loadAdvancedSearch(Common.MyCStr(txtSearch.Text));
        }

        protected void grvSearchResults_DataBound(object sender, EventArgs e)
        {
            // dt is null only until loadAdvancedSearch runs in this request. Its DataBind can fire
            // this handler again, but dt is then set, so the reload happens once.
            if (dt == null && Session["SearchPatient"] != null)
            {
                loadAdvancedSearch(Common.MyCStr(txtSearch.Text));
            }
            
        }    
    }
}
