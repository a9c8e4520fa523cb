/*
 * Lists blood units returned by clsPendingBlood.getPendingBoodToComp for a date range, as a table
 * built in code inside panelUnitInfo. Page_Load picks the range from the days list, whose index
 * may be restored from session, and then calls CreateTable on every request. Any postback,
 * including btnShow, therefore redraws the list. Each unit number links to frmCompStock.aspx with
 * that unit's details in the query string.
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
using System.Data.Common;
namespace BloodBank
{
    public partial class frmPendingBloodToComp : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            // A stored selindx overrides the posted selection on every load.
            if (Session["selindx"] != null)
            {
                days.SelectedIndex = Common.MycInt(Session["selindx"]);
            }
            // Every preset range ends today. Index 0 is today only, 1 starts yesterday, 2 starts
            // seven days back and 3 starts one month back. Any other index enables both boxes and
            // keeps the dates the user posted.
            if (days.SelectedIndex == 0)
            {
                DATEFROM.Text = Common.MyCStr(Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
                DATETO.Text = Common.MyCStr(Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
            }
            else if (days.SelectedIndex == 1)
            {
                DATEFROM.Text = Common.MyCStr(Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").AddDays(-1).ToString("dd/MMM/yyyy"));
                DATETO.Text = Common.MyCStr(Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
            }
            else if (days.SelectedIndex == 2)
            {
                DATEFROM.Text = Common.MyCStr(Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").AddDays(-7).ToString("dd/MMM/yyyy"));
                DATETO.Text = Common.MyCStr(Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
            }
            else if (days.SelectedIndex == 3)
            {
                DATEFROM.Text = Common.MyCStr(Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").AddMonths(-1).ToString("dd/MMM/yyyy"));
                DATETO.Text = Common.MyCStr(Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
            }
            else
            {
                DATEFROM.Enabled = true;
                DATETO.Enabled = true;
            }

            CreateTable();
        }

        protected void CreateTable()
        {
            // The first argument is passed empty. The text boxes are read back into dates with
            // Common.MyCDate, so they must hold text it can parse.
            DataTable dt = clsPendingBlood.getPendingBoodToComp("", Common.MyCDate(Common.MyCStr(DATEFROM.Text)), Common.MyCDate(Common.MyCStr(DATETO.Text)));

            panelUnitInfo.Controls.Clear();
            panelUnitInfo.ScrollBars = ScrollBars.Auto;

            int tblRows = dt.Rows.Count;
            // One more than the query's column count. Only j 0 to 3 fill a cell; any higher index
            // adds an empty cell to the row.
            int tblCols = dt.Columns.Count + 1;

            Table table = new Table();
            table.Attributes.Add("style", "border: thin double #0099CC; width:100%; list-style-type: circle");
            table.Attributes.Add("border", "1");
            table.ID = "dataTable";
            panelUnitInfo.Controls.Add(table);

            TableHeaderRow headerRow = new TableHeaderRow();
            headerRow.Attributes.Add("class", "grid");

            TableHeaderCell headerCol1 = new TableHeaderCell();
            headerCol1.Text = "Unit No";
            headerCol1.Attributes.Add("style", "width:25%");

            TableHeaderCell headerCol2 = new TableHeaderCell();
            headerCol2.Text = "Blood Group";
            headerCol2.Attributes.Add("style", "width:30%");

            TableHeaderCell headerCol3 = new TableHeaderCell();
            headerCol3.Text = "Collection Date";
            headerCol3.Attributes.Add("style", "width:25%");

            TableHeaderCell headerCol4 = new TableHeaderCell();
            headerCol4.Text = "Qty";
            headerCol4.Attributes.Add("style", "width:20%");

            headerRow.Controls.Add(headerCol1);
            headerRow.Controls.Add(headerCol2);
            headerRow.Controls.Add(headerCol3);
            headerRow.Controls.Add(headerCol4);
            
            table.Controls.Add(headerRow);
            // With no rows, a single gray "No Data Found" cell spans the four header columns and
            // the loop below does nothing.
            if (tblRows == 0)
            {
                TableRow row = new TableRow();
                TableCell cell = new TableCell();
                cell.Height = 50;
                cell.Attributes.Add("align", "center");
                cell.ColumnSpan = 4;
                cell.ForeColor = System.Drawing.Color.Gray;
                cell.Text = "No Data Found";
                row.Controls.Add(cell);
                table.Controls.Add(row);
            }
            for (int i = 0; i < tblRows; i++)
            {
                TableRow row = new TableRow();

                for (int j = 0; j < tblCols; j++)
                {
                    TableCell cell = new TableCell();
                    if (j == 0)
                    {
                        LinkButton lblUnitNo = new LinkButton();
                        lblUnitNo.ID = "lblUnitNo" + i;
                        lblUnitNo.Text = Common.MyCStr(dt.Rows[i]["unitno"]);

                        // PostBackUrl makes this a cross-page post to frmCompStock.aspx. The query
                        // carries isOld=true, the trimmed unit number, the blood group code, the
                        // collection date in dd/MMM/yyyy form and rqty as availqty.
                        lblUnitNo.PostBackUrl = "frmCompStock.aspx?isOld=true&unitNo=" + lblUnitNo.Text.Trim() + "&blgroup=" + Common.MyCStr(dt.Rows[i]["blcode"]).Trim() + "&colldate=" + Common.MyCDate(dt.Rows[i]["collDate"], "dd/MMM/yyyy").ToString("dd/MMM/yyyy").Trim() + "&availqty=" + Common.MyCStr(dt.Rows[i]["rqty"]).Trim();

                        cell.Attributes.Add("style", "width:25%");
                        cell.Controls.Add(lblUnitNo);
                    }
                    else if (j == 1)
                    {
                        Label lblBLGroup = new Label();
                        lblBLGroup.ID = "lblBLGroup" + i;
                        lblBLGroup.Text = Common.MyCStr(dt.Rows[i]["bloodgroup"]);

                        cell.Attributes.Add("style", "width:30%");
                        cell.Controls.Add(lblBLGroup);
                    }
                    else if (j == 2)
                    {
                        Label lblcolldate = new Label();
                        lblcolldate.ID = "lblcolldate" + i;
                        // Collection date in the same dd/MMM/yyyy form used in the link.
                        lblcolldate.Text = Common.MyCDate(dt.Rows[i]["collDate"], "dd/MMM/yyyy").ToString("dd/MMM/yyyy");

                        cell.Attributes.Add("style", "width:25%");
                        cell.Controls.Add(lblcolldate);
                    }

                    else if (j == 3)
                    {
                        Label lblQty = new Label();
                        lblQty.ID = "txtqty" + i;
                        lblQty.Text = "View Details";

                        // The cell shows rqty, the same value sent as availqty.
                        lblQty.Text = Common.MyCStr(dt.Rows[i]["rqty"]);
                        cell.Attributes.Add("style", "width:20%");
                        cell.Controls.Add(lblQty);
                    }
                    
                    row.Cells.Add(cell);
                }
                table.Rows.Add(row);
            }
        }

        /// <summary>
        /// No work is needed here, because the postback already rebuilt the table in Page_Load from
        /// the posted dates.
        /// </summary>
        protected void btnShow_Click(object sender, EventArgs e)
        {

        }
    }
}
