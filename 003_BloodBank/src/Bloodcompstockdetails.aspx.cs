/*
 * Shows stock detail rows for one blood group and one component, named by the BLCODE and COMPCODE
 * query parameters, between two dates. The codes are read again on every request and turned into
 * display names through master-table lookups. On first load the range runs from the start of the
 * April-based year up to the DATE parameter.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TelreTor;

namespace BloodBank
{
public class frmStockDetailOfComp : System.Web.UI.Page
{
    protected TextBox txtBLGroup;
    protected TextBox txtBLComp;
    protected TextBox txtFromdate;
    protected AjaxControlToolkit.CalendarExtender txtFromdate_CalendarExtender;
    protected TextBox txtToDate;
    protected AjaxControlToolkit.CalendarExtender txtToDate_CalendarExtender;
    protected ImageButton btnShow;
    protected GridView gvdetail;
    string blgroup;
    string compcode;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Read before the postback check because instance fields are reset on every request, and
        // loadData still needs them after a Show click.
        blgroup = Common.MyCStr (Request.QueryString["BLCODE"]);
        txtBLGroup.Text = TableOperation.getMasterValue("AP_BloodGroupMast", "code", blgroup, "name");
        compcode =Common.MyCStr(Request.QueryString["COMPCODE"]);
        txtBLComp.Text = TableOperation.getMasterValue("AP_BloodCompMast", "code", compcode , "name");
        if (IsPostBack)
            return;
        DateTime emprefinstdt = TelreTor.Common.MyCDate(Request.QueryString["DATE"], "dd/MMM/yyyy");
        txtToDate.Text = emprefinstdt.ToString("dd/MMM/yyyy"); 
        int Fyear = 0;
        DateTime fromdate;
        // April to December keep the same year, and January to March fall in the previous one. A
        // DATE in February of year Y starts the range at 01/Apr/(Y-1), and one in June starts it
        // at 01/Apr/Y.
        if (emprefinstdt.Month >= 4)
        {
            Fyear = emprefinstdt.Year;
        }
        else { 
            Fyear = (emprefinstdt.Year - 1);
        }
        fromdate =TelreTor.Common.MyCDate("01/Apr/" +Fyear ,"dd/MMM/yyyy");
        txtFromdate.Text =fromdate.ToString("dd/MMM/yyyy");
        // The grid fills at once only when a component code was passed; otherwise it waits for the
        // Show button.
        if (compcode.Trim().Length >0)
        {
            loadData();
        }
    }
    protected void btnShow_Click(object sender, ImageClickEventArgs e)
    {
        loadData();
    }
    protected void loadData()
    {
        // The dates reach the query builder as the raw textbox strings, so edits to either box
        // apply on the next Show click.
        gvdetail.DataSource = TableOperation.getTableByQuery(clsQuery.getcompStockDetail(blgroup,compcode,txtFromdate.Text,txtToDate.Text));
        gvdetail.DataBind();
    }
    
}
}
