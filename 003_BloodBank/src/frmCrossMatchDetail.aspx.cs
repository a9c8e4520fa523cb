/*
 * Drives the cross-match entry page for one blood request. On first load, a RequestNo query value
 * fills the request fields from clsQuery.getAllRequest, including the hidden component code that
 * is later saved with the match. Saving inserts one AP_CrossMatch row built from the form, under
 * the next code after the current maximum. The save button reports the outcome with a script alert
 * and clears the form on success. A separate method renders an HTML table of units into the
 * details panel.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelreTor;
namespace BloodBank
{
    public partial class frmCrossMatchDetail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

                       string RequestNo = TelreTor.Common.MyCStr(Request.QueryString["RequestNo"]);

            // loadDRP runs on every load, postbacks included, before the request lookup.
            loadDRP();
            // Fields are filled only on the first request and only when a RequestNo is passed, so
            // postbacks keep what the user typed.
            if (!IsPostBack && RequestNo.Trim().Length > 0)
            {
                txtReqNo.Text = RequestNo;

                DataTable dtReq = TableOperation.getTableByQuery(clsQuery.getAllRequest(txtReqNo.Text));
                // Only the first row is used. With no match, the request number stays in its box
                // and the other fields are left as they are.
                if (dtReq != null && dtReq.Rows.Count > 0)
                {
                    drpReqComp.Text = TelreTor.Common.MyCStr(dtReq.Rows[0]["Component"]);
                    txtReqDate.Text = TelreTor.Common.MyCDate(dtReq.Rows[0]["requestDate"], "dd/MMM/yyyy").ToString("dd/MMM/yyyy");
                    txtPatName.Text = TelreTor.Common.MyCStr(dtReq.Rows[0]["patName"]);
                    txtUnits.Text = TelreTor.Common.MyCStr(dtReq.Rows[0]["qtyinunit"]);
                    txtReqQty.Text = TelreTor.Common.MyCStr(dtReq.Rows[0]["reqqty"]);
                    // The hidden compcode keeps the component code across postbacks, and saveData
                    // writes it as RequireComponent.
                    compcode.Value = TelreTor.Common.MyCStr(dtReq.Rows[0]["CompCode"]);
               }

              }
        }

        private void loadDRP()
        {
        }

        /// <summary>
        /// Rebuilds the panel from scratch on each call. It adds a fixed four-column header, then a
        /// single No Data Found row spanning four cells when the query is empty, then one row per
        /// data row.
        /// </summary>
        protected void CreateTable()
        {
            // Rows are read below by the unitno, bloodgroup, collDate and rqty columns.
            DataTable dt = TableOperation.getTable("AP_CrossMatchTest", "code,testname,'' as Compatable");
            pnlCrsMatchDtl.Controls.Clear();
            pnlCrsMatchDtl.ScrollBars = ScrollBars.Auto;
            int rowlength = dt.Rows.Count;
            // columnlength is one more than the query's column count. Only j 0 to 3 get controls,
            // so any higher index adds an empty cell.
            int columnlength = dt.Columns.Count + 1;
            Table table = new Table();
            table.Attributes.Add("style", "border: thin double #0099CC; width:100%; list-style-type: circle");
            table.Attributes.Add("border", "1");
            table.ID = "dataTable";
            pnlCrsMatchDtl.Controls.Add(table);

            TableRow tableRow = new TableHeaderRow();
            tableRow.Attributes.Add("class", "grid");
            TableCell tableCell = new TableHeaderCell();
            tableCell.Text = "Unit No";
            tableCell.Attributes.Add("style", "width:25%");
            TableHeaderCell tableCell1 = new TableHeaderCell();
            tableCell1.Text = "Blood Group";
            tableCell1.Attributes.Add("style", "width:30%");
            TableHeaderCell tableCell2 = new TableHeaderCell();
            tableCell2.Text = "Collection Date";
            tableCell2.Attributes.Add("style", "width:25%");
            TableHeaderCell tableCell3 = new TableHeaderCell();
            tableCell3.Text = "Qty";
            tableCell3.Attributes.Add("style", "width:20%");
            tableRow.Controls.Add(tableCell);
            tableRow.Controls.Add(tableCell1);
            tableRow.Controls.Add(tableCell2);
            tableRow.Controls.Add(tableCell3);
            table.Controls.Add(tableRow);

            if (rowlength == 0)
            {
                tableRow = new TableRow();
                tableCell = new TableCell();
                tableCell.Height = 50;
                tableCell.Attributes.Add("align", "center");
                tableCell.ColumnSpan = 4;
                tableCell.ForeColor = System.Drawing.Color.Gray;
                tableCell.Text = "No Data Found";
                tableRow.Controls.Add(tableCell);
                table.Controls.Add(tableRow);
            }
            for (int i = 0; i < rowlength; i++)
            {
                tableRow = new TableRow();
                for (int j = 0; j < columnlength; j++)
                {
                    tableCell = new TableCell();
                    if (j == 0)
                    {
                        LinkButton lbl = new LinkButton();
                        // Suffixing the row index keeps control IDs unique within the table.
                        lbl.ID = "lblUnitNo" + i;
                        lbl.Text = TelreTor.Common.MyCStr(dt.Rows[i]["unitno"]);
                        // The link posts to frmCompStock.aspx with isOld=true and the row's unit
                        // number, blood group, collection date and quantity as query values.
                        lbl.PostBackUrl = "frmCompStock.aspx?isOld=true&unitNo=" + lbl.Text.Trim() + "&blgroup=" + TelreTor.Common.MyCStr(dt.Rows[i]["bloodgroup"]).Trim() +"&colldate=" + TelreTor.Common.MyCDate(dt.Rows[i]["collDate"], "dd/MMM/yyyy").ToString("dd/MMM/yyyy").Trim() + "&availqty="+ TelreTor.Common.MyCStr(dt.Rows[i]["rqty"]).Trim();  
                        tableCell.Attributes.Add("style", "width:25%");
                        tableCell.Controls.Add(lbl);
                    }
                    else if (j == 1)
                    {
                        Label lblBlGroup = new Label();
                        lblBlGroup.ID = "lblBLGroup" + i;
                        lblBlGroup.Text = TelreTor.Common.MyCStr(dt.Rows[i]["bloodgroup"]);
                        tableCell.Attributes.Add("style", "width:30%");
                        tableCell.Controls.Add(lblBlGroup);
                    }
                    else if (j == 2)
                    {
                        Label lblColldate = new Label();
                        lblColldate.ID = "lblcolldate" + i;
                        // The collection date is parsed and shown as day, month abbreviation and
                        // year.
                        lblColldate.Text = TelreTor.Common.MyCDate(dt.Rows[i]["collDate"], "dd/MMM/yyyy").ToString("dd/MMM/yyyy");
                        tableCell.Attributes.Add("style", "width:25%");
                        tableCell.Controls.Add(lblColldate);
                    }
                    else if (j == 3)
                    {
                        Label txt = new Label();
                        txt.ID = "txtqty" + i;
                        txt.Text = "View Details";
                        txt.Text = TelreTor.Common.MyCStr(dt.Rows[i]["rqty"]);
                        tableCell.Attributes.Add("style", "width:20%");
                        tableCell.Controls.Add(txt);
                    }
                    tableRow.Cells.Add(tableCell);
                }
                table.Rows.Add(tableRow);

            }

        }


        /// <summary>
        /// Returns true only when the insert completes. Any exception is swallowed and reported as
        /// false.
        /// </summary>
        protected bool saveData()
        {
            string code = "";
            DbConnection con = null;
            ColumnDataCollection crossMatch = new ColumnDataCollection();
            
            try
            {
                con = Common.GetConnection("conn");
                DataTable tbl=null;
                tbl = TableOperation.getTable("AP_CrossMatch", "", "max(code) as code");
                // The seed CMC0000001 is used as is, while an existing maximum is passed through
                // incval first.
                if (tbl != null && tbl.Rows.Count > 0 && TelreTor.Common.MyLen(tbl.Rows[0]["code"]) > 0)
                {
                    code = TelreTor.Common.incval(TelreTor.Common.MyCStr(tbl.Rows[0]["code"]));
                }
                else
                {
                    code = "CMC0000001";
                }
                // Code, request number, matcher and unit come from the form's text boxes; blood
                // group and component come from the hidden fields.
                crossMatch.Add("Code", TelreTor.Common.MyCStr(code));
                crossMatch.Add("ReqNo", TelreTor.Common.MyCStr(txtReqNo.Text));
                crossMatch.Add("matchby", TelreTor.Common.MyCStr(txtcrossMatchBy.Text));
                // MatchDate is the server's current time. EncodeDate is parsed from its box, while
                // ChangeDate is passed as text.
                crossMatch.Add("MatchDate", TelreTor.Common.MyCDate(DateTime.Now, "dd/MMM/yyyy"));
                crossMatch.Add("UnitNo", TelreTor.Common.MyCStr(txtUnitNo.Text));
                crossMatch.Add("BLGroup", TelreTor.Common.MyCStr(blcode.Value));
                crossMatch.Add("RequireComponent", TelreTor.Common.MyCStr(compcode.Value));
                crossMatch.Add("ReqQty", TelreTor.Common.MyCDbl(txtReqQty.Text));
                crossMatch.Add("QtyinUnit", TelreTor.Common.MyCDbl(txtUnits.Text));
                crossMatch.Add("EncodeBy", TelreTor.Common.MyCStr(txtEncodeBy.Text));
                crossMatch.Add("EncodeDate", TelreTor.Common.MyCDate(txtEncodeDate.Text, "dd/MMM/yyyy"));
                crossMatch.Add("ChangeBy", TelreTor.Common.MyCStr(txtChangeBy.Text));
                crossMatch.Add("ChangeDate", TelreTor.Common.MyCStr(txtChangeDate.Text));
                // Anything other than Accepted, including neither radio being checked, stores
                // isAccept 0. getPendingRequestforIssue only picks rows with 1.
                if (rdoAccepted.Checked == true)
                {
                    crossMatch.Add("isAccept", 1);
                }
                else
                {
                    crossMatch.Add("isAccept", 0);
                }
                // The insert runs on its own connection without a transaction.
                TelreTor.Common.UpdateTable("AP_CrossMatch", crossMatch, PridalinUpdateTableType.Insert, "", con);
            
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally{
                // The connection is closed and disposed only if it is still open.
                if(con!=null && con.State==ConnectionState.Open){
                    con.Close();
                    con.Dispose();
                }
            }
        }

        protected void btnSave_Click(object sender, ImageClickEventArgs e)
        {
            // On success the alert is registered and every control in the form is cleared. On
            // failure the fields stay filled for another attempt.
            if (saveData())
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:alert(\"Data Saved Successfully.\");", true);
                ClsControls controls = new ClsControls();
                controls.Clear(Form.Controls);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:alert(\"Error in Saving Data.\");", true);
            }
        }
    }
}
