/*
 * Runs a search over the CONSMAST table through TableOperation.getAdvancedSearchResult and shows
 * the rows in a paged grid. The result table is cached in Session["consSearch"], and page loads,
 * paging and rebinds reuse it. Only the search button clears the cache and forces a fresh query.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TelreTor;

namespace BloodBank
{
public class frmSearch : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected UpdatePanel UpdatePanel1;
    protected TextBox txtSearch;
    protected Button btnSearch;
    protected Label lblSearchfor;
    protected GridView gridview1;
    /// <summary>
    /// Null at the start of every request until loadAdvancedSearch or the paging handler sets it;
    /// the DataBound handler tests for that.
    /// </summary>
    DataTable dt;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            loadAdvancedSearch(Common.MyCStr(txtSearch.Text));
        }
    }
    protected void loadAdvancedSearch(string searchText)
    {
        lblSearchfor.Text = "Search Result for " + searchText;
        // A cached table wins over searchText, so an earlier result is shown even when the text
        // differs; btnSearch_Click empties the cache first to avoid that.
        if (Session["consSearch"] == null)
        {
            dt = TableOperation.getAdvancedSearchResult("CONSMAST",searchText);
            Session["consSearch"] = dt;
        }
        else
        {
            dt = (DataTable)Session["consSearch"];
        }

        gridview1.DataSource = dt;
        gridview1.DataBind();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        Session["consSearch"] = null;
        loadAdvancedSearch(Common.MyCStr(txtSearch.Text));
    }
    protected void grvSearchResults_DataBound(object sender, EventArgs e)
    {
        // loadAdvancedSearch sets dt before it calls DataBind, so the rebind it triggers fails
        // this test and does not recurse.
        if (dt == null && Session["consSearch"] != null)
        {
            loadAdvancedSearch(Common.MyCStr(txtSearch.Text));
        }
    }
    protected void gridview1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gridview1.PageIndex = e.NewPageIndex;
        // If the session cache is empty, the grid binds to null and shows no rows.
        dt = (DataTable)Session["consSearch"];
        gridview1.DataSource = dt;
        gridview1.DataBind();
    }
}
}
