/*
 * Lists blood requests in a grid, choosing the pending-for-issue query or the pending-request
 * query from the type query-string value. A first visit clears the session entry SearchResult, the
 * same key the donor search page uses, and every load binds either the stored table or a fresh
 * unfiltered list. Because Page_Load runs before the click and paging events, a Search postback
 * first rebinds the stored table, and then the click handler clears it and queries with the typed
 * text.
 */
using System;
using System.Data;
using System.Linq;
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
    public partial class frmRequestSearch : System.Web.UI.Page
    {
        DataTable dt;
        /// <summary>
        /// Read from the query string on every load; any value other than pendingforissue, compared
        /// trimmed and case-insensitively, selects the pending-request query.
        /// </summary>
        string type;

        protected void Page_Load(Object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Session["SearchResult"] = null;
            }
            this.type = Common.MyCStr(Request.QueryString["type"]);
            this.loadAdvancedSearch("");
        }

        protected void loadAdvancedSearch(string searchText)
        {
            lblSearchfor.Text = "Search Result for ";
            // Whitespace-only text counts as empty and shows All Request.
            if (searchText.Trim().Length > 0)
            {
                lblSearchValue.Text = searchText;
            }
            else
            {
                lblSearchValue.Text = "All Request";
            }
            if (Session["SearchResult"] == null)
            {
                if (type.Trim().ToUpper() == "pendingforissue".ToUpper())
                {
                     dt = TableOperation.getTableByQuery(search(clsQuery.getPendingRequestforIssue(""), searchText));
                }
                else
                {
                    dt = TableOperation.getTableByQuery(search(clsQuery.getPendingRequest(), searchText));
                }
                Session["SearchResult"] = dt;
            }
            else
            {
                dt = (DataTable)Session["SearchResult"];
            }

            gridview1.DataSource = dt;
            gridview1.DataBind();
            // Counts every row of the table, not only the rows on the current grid page.
            lblRecordCount.Text = Common.MyCStr(dt.Rows.Count) + " Record Found";
            
        }
        // the query's rows that hold the search text in a column; all of them for no text
        static string search(string qry, string searchText)
        {
            if (searchText.Trim().Length == 0) return qry;
            // The base query becomes a derived table named found, so the generated where clause
            // can filter on its output columns.
            return "select * from (" + qry + ") found where" + TableOperation.getAdvancedSearchWhereClauseByQuery(qry, searchText);
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Session["SearchResult"] = null;
            this.loadAdvancedSearch(Common.MyCStr(txtSearch.Text));
        }
        protected void grvSearchResults_DataBound(object sender, EventArgs e)
        {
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
