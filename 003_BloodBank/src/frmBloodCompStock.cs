/*
 * Shows blood component stock as of a chosen date, which defaults to today, in a grid. The result
 * of clsQuery.getStock is cached in Session["StockResult"] and bound on every request. The cache
 * is cleared on first load and by the Show button.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace BloodBank
{
public class frmBloodCompStock : System.Web.UI.Page
{
    DataTable dt;
    protected TextBox txtdate;
    protected AjaxControlToolkit.CalendarExtender txtdate_CalendarExtender;
    protected ImageButton btnShow;
    protected GridView gridview1;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            txtdate.Text = TelreTor.Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").ToString("dd/MMM/yyyy"); ;
            Session["StockResult"] = null;
        }
        // This also runs on postbacks, so a Show click first binds the cached table. The click
        // handler then clears the cache and queries again with the textbox date.
        loadData(TelreTor.Common.MyCStr(txtdate.Text));
    }
    protected void btnShow_Click(object sender, ImageClickEventArgs e)
    {
        Session["StockResult"] = null;
        loadData(TelreTor.Common.MyCStr(txtdate.Text));
    }
    protected void loadData(string date)
    {
        if (Session["StockResult"] == null)
        {
            dt = TableOperation.getTableByQuery(clsQuery.getStock(date));
            Session["StockResult"] = dt;
        }
        else
        {
            dt = (DataTable)Session["StockResult"];
        }
        gridview1.DataSource = dt;
        gridview1.DataBind();
    }
    protected void gvCompStock_DataBound1(object sender, EventArgs e)
    {
        // loadData sets dt before it binds, so the rebind it triggers fails this test and does not
        // recurse.
        if (dt == null && Session["StockResult"] != null)
        {
            loadData(TelreTor.Common.MyCStr(txtdate.Text));
        }
    }
}
}
