/*
 * Runs a donor search over the AP_DonarInfo table and shows the rows in a grid, keeping the result
 * table in session under SearchResult. Search clears that entry so loadAdvancedSearch queries with
 * the new text, while paging and later binds reuse the stored table instead of querying again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TelreTor;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace BloodBank
{
    public partial class frmDonarSearch : System.Web.UI.Page
    {
        /// <summary>
        /// Per-request copy of the bound table, which is null at the start of every postback until
        /// something loads it.
        /// </summary>
        DataTable dt;

        protected void Page_Load(Object sender, EventArgs e)
        {

        }

        protected void loadAdvancedSearch(string searchText)
        {
            lblSearchfor.Text = "Search Result for " + searchText;
            // When a stored result exists, the text is not applied again, so only the label
            // reflects it.
            if (Session["SearchResult"] == null)
            {
                dt = TableOperation.getAdvancedSearchResult("AP_DonarInfo", searchText);
                Session["SearchResult"] = dt;
            }
            else
            {
                dt = (DataTable)Session["SearchResult"];
            }

            gridview1.DataSource = dt;
            gridview1.DataBind();

        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Session["SearchResult"] = null;
            this.loadAdvancedSearch(Common.MyCStr(txtSearch.Text));
        }
        protected void grvSearchResults_DataBound(object sender, EventArgs e)
        {
            // Reloads only when this request has bound nothing yet but a stored result exists.
            if (dt == null && Session["SearchResult"] != null)
            {
                this.loadAdvancedSearch(Common.MyCStr(txtSearch.Text));
            }
        }
        protected void gridview1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gridview1.PageIndex = e.NewPageIndex;
            this.dt = (DataTable)Session["SearchResult"];
            gridview1.DataSource = dt;
            gridview1.DataBind();
        }
    }
}
