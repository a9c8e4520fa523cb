/*
 * Finds donations in two steps: donors matching the text in AP_DonarInfo are collected by their
 * Code values, and a query built by clsQuery.getDonationInfo from those codes loads their donation
 * rows into the grid. The result is kept in session under SearchDonation, separate from the donor
 * page's key, so Search starts over while paging rebinds the stored table.
 */
using System;
using System.Collections;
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
    public partial class frmDonationSearch : System.Web.UI.Page
    {
        DataTable dt;

        protected void Page_Load(Object sender, EventArgs e)
        {

        }

        protected void loadAdvancedSearch(string searchText)
        {
          
            // Collects the code of every matching donor, converted to a string by Common.MyCStr,
            // as input for the donation query.
            ArrayList donorcodelst=new ArrayList();
            lblSearchfor.Text = "Search Result for " + searchText;
            if (Session["SearchDonation"] == null)
            {
                dt = TableOperation.getAdvancedSearchResult("AP_DonarInfo".ToUpper(), searchText);
                foreach (DataRow dr in dt.Rows)
                {
                    donorcodelst.Add(Common.MyCStr(dr["Code"]));
                }
                // The whole query text is upper-cased before it runs, including any literal values
                // inside it.
                dt = TableOperation.getTableByQuery(clsQuery.getDonationInfo(donorcodelst).ToUpper());
                Session["SearchDonation"] = dt;
            }
            else
            {
                dt = (DataTable)Session["SearchDonation"];
            }

            gridview1.DataSource = dt;
            gridview1.DataBind();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Dropping the stored table forces a fresh two-step search with the typed text.
            Session["SearchDonation"] = null;
            this.loadAdvancedSearch(Common.MyCStr(txtSearch.Text));
        }

        protected void grvSearchResults_DataBound(object sender, EventArgs e)
        {
            if (dt == null && Session["SearchDonation"] != null)
            {
                this.loadAdvancedSearch(Common.MyCStr(txtSearch.Text));
            }
        }

        protected void gridview1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gridview1.PageIndex = e.NewPageIndex;
            this.dt = (DataTable)Session["SearchDonation"];
            gridview1.DataSource = dt;
            gridview1.DataBind();
        }
    }
}
