/*
 * Lists blood donations within a date range as a table built in code. On every request, Page_Load
 * picks a preset range from the days drop-down, whose index is restored from Session["selindx"]
 * when that value is present. It writes the two bounds into DATEFROM and DATETO as dd/MMM/yyyy
 * text and then calls CreateTable. CreateTable reads those text boxes back, queries
 * clsDonationInfo.getAllDonations and fills panelDonationInfo. btnShow_Click rebuilds the table
 * after the postback event, so the text boxes are the only link between the range choice and the
 * query.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;
using TelreTor;

namespace BloodBank
{
    public partial class frmNewDonation : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A stored index in Session["selindx"] overrides the posted drop-down selection, so
            // the preset stays fixed for as long as that session value exists.
            if (Session["selindx"] != null)
            {
                days.SelectedIndex = Common.MycInt(Session["selindx"]);
            }
            // Indexes 0 to 3 are fixed ranges that all end today: 0 is today only, 1 starts
            // yesterday, 2 starts seven days back and 3 starts one calendar month back. Any other
            // index leaves the current text in the boxes and enables them for a custom range.
            if (days.SelectedIndex == 0)
            {
                DATEFROM.Text = Common.MyCStr( Common.MyCDate(DateTime.Now,"dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
                DATETO.Text = Common.MyCStr(Common.MyCDate(DateTime.Now,"dd/MMM/yyyy").ToString("dd/MMM/yyyy"));               
            }
            else if (days.SelectedIndex == 1)
            {
                DATEFROM.Text = Common.MyCStr(Common.MyCDate(DateTime.Now,"dd/MMM/yyyy").AddDays(-1).ToString("dd/MMM/yyyy"));
                DATETO.Text = Common.MyCStr(Common.MyCDate(DateTime.Now,"dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
            }
            else if (days.SelectedIndex == 2)
            {
                DATEFROM.Text = Common.MyCStr(Common.MyCDate(DateTime.Now,"dd/MMM/yyyy").AddDays(-7).ToString("dd/MMM/yyyy"));
                DATETO.Text = Common.MyCStr(Common.MyCDate(DateTime.Now,"dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
            }
            else if (days.SelectedIndex == 3)
            {
                // AddMonths clamps to the end of a shorter month, so a range taken on the 31st,
                // when the previous month has 30 days, starts on the 30th.
                DATEFROM.Text = Common.MyCStr(Common.MyCDate(DateTime.Now,"dd/MMM/yyyy").AddMonths(-1).ToString("dd/MMM/yyyy"));
                DATETO.Text = Common.MyCStr(Common.MyCDate(DateTime.Now,"dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
            }
            else
            {
                DATEFROM.Enabled = true;
                DATETO.Enabled = true;
            }
            // Runs on every load, postbacks included, so the table always reflects the range just
            // computed.
            CreateTable();
        }
        protected void CreateTable()
        {
            // The bounds are parsed back from the text boxes rather than kept as DateTime values,
            // so text typed into an enabled custom-range box goes straight into the query.
            DataTable dtDonations = clsDonationInfo.getAllDonations(Common.MyCDate(DATEFROM.Text),Common.MyCDate(DATETO.Text));
            // Clearing first matters because CreateTable can run twice in one request, once from
            // Page_Load and once from btnShow_Click. Without it, two tables with the ID dataTable
            // would end up in the panel.
            panelDonationInfo.Controls.Clear();

            panelDonationInfo.ScrollBars = ScrollBars.Auto;            
            int rows = dtDonations.Rows.Count;
            // This is one more than the result's column count. Only indexes 0 to 6 below produce
            // content, so any higher index yields an empty cell.
            int columns = dtDonations.Columns.Count + 1;
            Table tbl = new Table();
            tbl.Attributes.Add("style", "border: thin double #0099CC; width:100%; list-style-type: circle");
            tbl.Attributes.Add("border", "1");
            tbl.ID = "dataTable";
            panelDonationInfo.Controls.Add(tbl);

            TableHeaderRow headerRow = new TableHeaderRow();
            headerRow.Attributes.Add("class", "grid");
            TableHeaderCell cell0 = new TableHeaderCell();
            cell0.Text = "Donation No";
            cell0.Attributes.Add("style", "width:12%");

            TableHeaderCell cell00 = new TableHeaderCell();
            cell00.Text = "Donar No";
            cell00.Attributes.Add("style", "width:12%");

            TableHeaderCell cell1 = new TableHeaderCell();
            cell1.Text = "Name";
            cell1.Attributes.Add("style", "width:25%");

            TableHeaderCell cell2 = new TableHeaderCell();
            cell2.Text = "Date";
            cell2.Attributes.Add("style", "width:15%");

            TableHeaderCell cell3 = new TableHeaderCell();
            cell3.Text = "Blood Group";
            cell3.Attributes.Add("style", "width:12%");

            TableHeaderCell cell4 = new TableHeaderCell();
            cell4.Text = "Status";
            cell4.Attributes.Add("style", "width:12%");            

			TableHeaderCell cell5 = new TableHeaderCell();
            cell5.Text = "Qty";
            cell5.Attributes.Add("style", "width:15%");

            headerRow.Controls.Add(cell0);
            headerRow.Controls.Add(cell00);
            headerRow.Controls.Add(cell1);
            headerRow.Controls.Add(cell2);
            headerRow.Controls.Add(cell3);
            headerRow.Controls.Add(cell4);
            headerRow.Controls.Add(cell5);
            
            tbl.Controls.Add(headerRow);
            // An empty result still shows the header row plus one gray No Data Found row, and the
            // loop below then runs zero times.
            if (rows == 0)
            {
                TableRow tr1 = new TableRow();
                TableCell tc1 = new TableCell();
                tc1.Height = 50;
                tc1.Attributes.Add("align", "center");
                tc1.ColumnSpan = 4;
                tc1.ForeColor = System.Drawing.Color.Gray;
                tc1.Text = "No Data Found";
                tr1.Controls.Add(tc1);
                tbl.Controls.Add(tr1);
            }


            for (int i = 0; i < rows; i++)
            {
                TableRow row = new TableRow();
                for (int j = 0; j < columns; j++)
                {
                    TableCell cell = new TableCell();
                    // Columns are chosen by position, not by the result's column order. The
                    // positions are 0 for the donation code link, 1 donor code, 2 name, 3 date, 4
                    // blood group, 5 status and 6 quantity, each read from a fixed field name.
                    if (j == 0)
                    {
                        HtmlAnchor ancCode = new HtmlAnchor();
                        ancCode.HRef = "#";
                        ancCode.Title = "Donation No";
                        ancCode.InnerText = Common.MyCStr(dtDonations.Rows[i]["dcode"]);
                        // The code is trimmed and JavaScript-string encoded before it goes inside
                        // single quotes, so a quote or backslash in it cannot end the ShowDetail
                        // argument early. The visible link text stays untrimmed.
                        ancCode.Attributes.Add("onclick", "ShowDetail('" + HttpUtility.JavaScriptStringEncode(Common.MyCStr(dtDonations.Rows[i]["dcode"]).Trim()) +"')");

                        cell.Attributes.Add("style", "width:12%");
                        cell.Controls.Add(ancCode);
                    }
                    else if (j == 1)
                    {
                        Label lbl0 = new Label();
                        // Appending the row index keeps each label ID unique in the table; for
                        // example, row 2 gets lbldonarcode2, lblname2 and lbldate2.
                        lbl0.ID = "lbldonarcode" + i.ToString();
                        lbl0.Text = Common.MyCStr(dtDonations.Rows[i]["code"]);
                        cell.Attributes.Add("style", "width:12%");
                        cell.Controls.Add(lbl0);
                    }
                    else if (j == 2)
                    {
                        Label lblname = new Label();
                        lblname.ID = "lblname" + i.ToString();
                        lblname.Text = Common.MyCStr(dtDonations.Rows[i]["name"]);
                        cell.Attributes.Add("style", "width:25%");
                        cell.Controls.Add(lblname);
                    }
                    else if (j == 3)
                    {
                        Label lblDate = new Label();
                        lblDate.ID = "lbldate" + i.ToString();
                        // The stored donation date is reformatted to dd/MMM/yyyy, the same pattern
                        // the range text boxes use.
                        lblDate.Text = Common.MyCDate(dtDonations.Rows[i]["donationdate"],"dd/MMM/yyyy").ToString("dd/MMM/yyyy");
                        cell.Attributes.Add("style", "width:15%");
                        cell.Controls.Add(lblDate);
                    }

                    else if (j == 4)
                    {
                        Label lblGroup = new Label();
                        lblGroup.ID = "lblbgroup" + i.ToString();
                        lblGroup.Text = Common.MyCStr(dtDonations.Rows[i]["bgroup"]);
                        cell.Attributes.Add("style", "width:12%");
                        cell.Controls.Add(lblGroup);
                    }
                    else if (j == 5)
                    {
                        Label lblStatus = new Label();
                        lblStatus.ID = "lblstauts" + i.ToString();
                        // Only the string 1 counts as accepted; 0, null or any other value shows
                        // as Rejected.
                        if (Common.MyCStr(dtDonations.Rows[i]["isaccepted"]) == "1")
                            lblStatus.Text = "Accepted";
                        else
                            lblStatus.Text = "Rejected";
                        cell.Attributes.Add("style", "width:12%");
                        cell.Controls.Add(lblStatus);
                    }
                    else if (j == 6)
                    {
                        Label lblStatus = new Label();
                        lblStatus.ID = "lblqty" + i.ToString();
                        lblStatus.Text = Common.MyCStr(dtDonations.Rows[i]["rqty"]);
                        cell.Attributes.Add("style", "width:15%; text-align:right");
                        cell.Controls.Add(lblStatus);
                    }
                    row.Cells.Add(cell);
                }
                tbl.Rows.Add(row);
            }



        }
        protected void btnShow_Click(object sender, EventArgs e)
        {
            // Rebuilds the table from the posted text box values after Page_Load has already built
            // one table in this request.
            CreateTable();
        }
        
    }
}
