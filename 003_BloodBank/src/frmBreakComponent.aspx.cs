/*
 * Shows blood component records for a date range as an HTML table built in code on every request.
 * Page_Load picks the range from the days drop-down, whose index may be restored from the session
 * value selindx. It fills the DATEFROM and DATETO text boxes and then calls CreateTable.
 * CreateTable reads those two text boxes, passes the parsed dates to
 * clsBreakComponent.getBreakComponents and rebuilds panelbrkComp from the returned rows.
 * btnShow_Click calls CreateTable again after Page_Load has already run for the same postback, so
 * the text boxes are the only state the two share.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelreTor;
using System.Drawing;

namespace BloodBank
{
    public partial class frmBreakComponent : System.Web.UI.Page
    {
        #region Main Events
        /// <summary>
        /// Event Name: Page_Load
        /// Objective		: To load all initial data
        /// Sr. No.	:1
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // When the session value is present it overrides whatever index the drop-down posted
            // back, so the preset range is chosen from it on every request.
            if (Session["selindx"] != null)
            {
                days.SelectedIndex = Common.MycInt(Session["selindx"]);
            }

            // Indices 0 to 3 are preset ranges ending today: today only, from yesterday, from
            // seven days back and from one month back. For example, on the 15th, index 2 sets
            // DATEFROM to the 8th. Any other index leaves the posted text in both boxes and
            // enables them for manual entry.
            if (days.SelectedIndex == 0)
            {
                DATEFROM.Text = Common.MyCStr((Common.MyCDate(DateTime.Now, "dd/MMM/yyyy")).ToString("dd/MMM/yyyy"));
                DATETO.Text = Common.MyCStr((Common.MyCDate(DateTime.Now, "dd/MMM/yyyy")).ToString("dd/MMM/yyyy"));
            }
            else if (days.SelectedIndex == 1)
            {
                DATEFROM.Text = Common.MyCStr((Common.MyCDate(DateTime.Now, "dd/MMM/yyyy")).AddDays(-1).ToString("dd/MMM/yyyy"));
                DATETO.Text = Common.MyCStr((Common.MyCDate(DateTime.Now, "dd/MMM/yyyy")).ToString("dd/MMM/yyyy"));
            }
            else if (days.SelectedIndex == 2)
            {
                DATEFROM.Text = Common.MyCStr((Common.MyCDate(DateTime.Now, "dd/MMM/yyyy")).AddDays(-7).ToString("dd/MMM/yyyy"));
                DATETO.Text = Common.MyCStr((Common.MyCDate(DateTime.Now, "dd/MMM/yyyy")).ToString("dd/MMM/yyyy"));
            }
            else if (days.SelectedIndex == 3)
            {
                DATEFROM.Text = Common.MyCStr((Common.MyCDate(DateTime.Now, "dd/MMM/yyyy")).AddMonths(-1).ToString("dd/MMM/yyyy"));
                DATETO.Text = Common.MyCStr((Common.MyCDate(DateTime.Now, "dd/MMM/yyyy")).ToString("dd/MMM/yyyy"));
            }
            else
            {
                DATEFROM.Enabled = true;
                DATETO.Enabled = true;
            }

            // There is no postback check here, so the table is rebuilt on every request from the
            // range just set above.
            CreateTable();
        }
        #endregion

        #region User Events
        /// <summary>
        /// Name: 	CreateTable
        /// Purpose:	To Create table
        /// </summary>
        protected void CreateTable()
        {
            // The query range is whatever text the two boxes hold at this point, which is either
            // the preset written in Page_Load or a manually typed range.
            var dt = clsBreakComponent.getBreakComponents(
                Common.MyCDate(Common.MyCStr(DATEFROM.Text)),
                Common.MyCDate(Common.MyCStr(DATETO.Text)));

            // Clearing first matters because this method can run twice in one request, from
            // Page_Load and then btnShow_Click. Without it, a second table with the same dataTable
            // ID would be added to the panel.
            this.panelbrkComp.Controls.Clear();
            panelbrkComp.ScrollBars = ScrollBars.Auto;
            int rows = dt.Rows.Count;
            // This is one more than the result's column count. The loop below fills cells only for
            // indices 0 to 5 and adds any further index as an empty cell.
            int columns = dt.Columns.Count + 1;

            Table table = new Table();
            table.Attributes.Add("style",
                "border: thin double #0099CC; width:100%; list-style-type: circle");
            table.Attributes.Add("border", "1");
            table.ID = "dataTable";
            this.panelbrkComp.Controls.Add(table);

            TableHeaderRow headerRow = new TableHeaderRow();
            headerRow.Attributes.Add("class", "grid");

            TableHeaderCell headerCellbrkComponent = new TableHeaderCell();
            headerCellbrkComponent.Text = "Unit No";
            headerCellbrkComponent.Attributes.Add("style", "width:11%");

            TableHeaderCell headerCellComponent = new TableHeaderCell();
            headerCellComponent.Text = "Component";
            headerCellComponent.Attributes.Add("style", "width:30%");

            TableHeaderCell headerCellBloodGroup = new TableHeaderCell();
            headerCellBloodGroup.Text = "Blood Broup";
            headerCellBloodGroup.Attributes.Add("style", "width:25%");

            TableHeaderCell headerCellQuanity = new TableHeaderCell();
            headerCellQuanity.Text = "Qty";
            headerCellQuanity.Attributes.Add("style", "width:10%");

            TableHeaderCell headerCelldate = new TableHeaderCell();
            headerCelldate.Text = "Date";
            headerCelldate.Attributes.Add("style", "width:12%");

            TableHeaderCell headerCellexpirydate = new TableHeaderCell();
            headerCellexpirydate.Text = "Expiry Date";
            headerCellexpirydate.Attributes.Add("style", "width:15%");

            headerRow.Controls.Add(headerCellbrkComponent);
            headerRow.Controls.Add(headerCellComponent);
            headerRow.Controls.Add(headerCellBloodGroup);
            headerRow.Controls.Add(headerCellQuanity);
            headerRow.Controls.Add(headerCelldate);
            headerRow.Controls.Add(headerCellexpirydate);

            table.Controls.Add(headerRow);

            // With no rows, a single gray "No Data Found" cell spanning all six header columns is
            // shown in place of data rows.
            if (rows == 0)
            {
                TableRow datarow = new TableRow();
                TableCell cell = new TableCell();
                cell.Height = 50;
                cell.Attributes.Add("align", "center");
                cell.ColumnSpan = 6;
                cell.ForeColor = Color.Gray;
                cell.Text = "No Data Found";
                datarow.Controls.Add(cell);
                table.Controls.Add(datarow);
            }

            for (int i = 0; i < rows; i++)
            {
                TableRow datarow = new TableRow();

                // Each cell's label reads its value by column name (unitno, compname, bname, qty,
                // idate, expirydate) rather than by position j. The result's column order
                // therefore does not matter, but those names must exist in it.
                for (int j = 0; j < columns; j++)
                {
                    TableCell cell = new TableCell();

                    if (j == 0)
                    {
                        Label lbl = new Label();
                        // The row index suffix keeps label IDs distinct across rows; row 2 yields
                        // lblUnitNo2.
                        lbl.ID = "lblUnitNo" + i;
                        lbl.Text = Common.MyCStr(dt.Rows[i]["unitno"]);
                        cell.Attributes.Add("style", "width:11%");
                        cell.Controls.Add(lbl);
                    }
                    else if (j == 1)
                    {
                        Label lbl = new Label();
                        lbl.ID = "lblcomponent" + i;
                        lbl.Text = Common.MyCStr(dt.Rows[i]["compname"]);
                        cell.Attributes.Add("style", "width:30%");
                        cell.Controls.Add(lbl);
                    }
                    else if (j == 2)
                    {
                        Label lbl = new Label();
                        lbl.ID = "lblbname" + i;
                        lbl.Text = Common.MyCStr(dt.Rows[i]["bname"]);
                        cell.Attributes.Add("style", "width:20%");
                        cell.Controls.Add(lbl);
                    }
                    else if (j == 3)
                    {
                        Label lbl = new Label();
                        lbl.ID = "lblqty" + i;
                        lbl.Text = Common.MyCStr(dt.Rows[i]["qty"]);
                        cell.Attributes.Add("style", "width:10%");
                        cell.Controls.Add(lbl);
                    }
                    else if (j == 4)
                    {
                        Label lbl = new Label();
                        lbl.ID = "lblidate" + i;
                        // The issue and expiry dates are reformatted to dd/MMM/yyyy, the same
                        // pattern used for the range text boxes.
                        lbl.Text = Common.MyCDate(dt.Rows[i]["idate"], "dd/MMM/yyyy").ToString("dd/MMM/yyyy");
                        cell.Attributes.Add("style", "width:12%");
                        cell.Controls.Add(lbl);
                    }
                    else if (j == 5)
                    {
                        Label lbl = new Label();
                        lbl.ID = "lblexpdate" + i;
                        lbl.Text = Common.MyCDate(dt.Rows[i]["expirydate"], "dd/MMM/yyyy").ToString("dd/MMM/yyyy");
                        cell.Attributes.Add("style", "width:12%");
                        cell.Controls.Add(lbl);
                    }
                    datarow.Cells.Add(cell);
                }
                table.Rows.Add(datarow);
            }
        }
        #endregion

        #region Control Events
        /// <summary>
        /// Event Name: btnShow_Click
        /// Objective: Take Action On "btnShow" Click Event
        /// Sr. No.	:	19
        /// </summary>
        protected void btnShow_Click(object sender, EventArgs e)
        {
            // Page_Load has already rebuilt the table for this postback, so this call queries and
            // rebuilds it a second time with the same text box values.
            CreateTable();
        }
        #endregion
    }
}
