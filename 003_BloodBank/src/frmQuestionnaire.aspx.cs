/*
 * Records a donor's answers to every question in AP_QuesMast. CreateTable builds one table row per
 * question on every request, each with a hidden code cell and a Yes/No drop-down, and stores the
 * question count in rows. saveData walks those same rows by their generated IDs, replaces the
 * donor's previous answers in Ap_quesResponse and writes the accept or reject choice on each
 * answer row. The donor code comes from the query string into the donarCode hidden field, which
 * must be non-empty for anything to be written.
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

using System.Data.SqlClient;
using TelreTor;

namespace BloodBank
{
    public partial class frmQuestionnaire : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the question count. CreateTable sets it and saveData reads it, so CreateTable has
        /// to run earlier in the same request.
        /// </summary>
        int rows;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks too, because the drop-downs built in code must exist with the same
            // IDs for their posted selections to be available when btnSave_Click runs.
            CreateTable();
            if (!IsPostBack)
            {                                
                txtDate.Text = DateTime.Now.ToString("dd/MMM/yyyy");

                donarCode.Value = Common.MyCStr(Request.QueryString["donarcode"]);
                // The donor code is JavaScript-string encoded so that it stays inside the quoted
                // loadDonar argument.
                System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.GetType(), "", "JavaScript:loadDonar('" + HttpUtility.JavaScriptStringEncode(donarCode.Value) + "');", true);
            }
        }

        protected void CreateTable()
        {
            DataTable dtQuestion = TableOperation.getTable("AP_QuesMast", "", "code,question", "");
            quesPanel.Controls.Clear();

            quesPanel.ScrollBars = ScrollBars.Auto;
            rows = dtQuestion.Rows.Count;
            // With the two selected fields, code and question, this gives 4 columns: hidden code,
            // number, question text and answer.
            int columns = dtQuestion.Columns.Count + 2;

            Table tbl = new Table();
            tbl.Attributes.Add("width", "100%");
            tbl.Attributes.Add("rules", "all");
            tbl.Attributes.Add("class", "tblrow");
            quesPanel.Controls.Add(tbl);

            for (int i = 0; i < rows; i++)
            {
                TableRow row = new TableRow();
                row.ID = "row" + i;
                
                for (int j = 0; j < columns; j++)
                {
                    
                    TableCell cell = new TableCell();
                    // Row and column indexes are joined as text; for example, row 12, column 3
                    // gives cell123. Because the column is always one digit, the IDs stay unique.
                    cell.ID = "cell" + i + j;
                    Label lbl;
                    DropDownList ddlRes;                    

                    if (j == 0)
                    {
                        lbl = new Label();
						lbl.ID="lblcode"+i.ToString();
                        lbl.Text = Common.MyCStr(dtQuestion.Rows[i]["code"]);                                
                        // The code cell is hidden but kept so that saveData can read the question
                        // code from its label.
                        cell.Attributes.Add("style", "display:none");
                        cell.Controls.Add(lbl);
                    }
                    else if (j == 1)
                    {
                        lbl = new Label();
                        // Displayed numbering starts at 1, so the first question shows 1).
                        lbl.Text = (i +1) +").";
                        cell.Attributes.Add("style", "text-align:center;width:5%");
                        cell.Controls.Add(lbl);
                    }
                    else if (j == 2)
                    {
                        lbl = new Label();
                        lbl.Text = Common.MyCStr(dtQuestion.Rows[i]["question"]);
                        cell.Attributes.Add("style", "width:80%");
                        cell.Controls.Add(lbl);
                    }
                    else if (j == 3)
                    {
                        ddlRes = new DropDownList();
                        ddlRes.ID = "drpResponse"+i.ToString();
                        ddlRes.Items.Add("Yes");
                        ddlRes.Items.Add("No");
                        cell.Attributes.Add("style", "width:15%;text-align:center;");
                        cell.Controls.Add(ddlRes);
                    }

                    row.Cells.Add(cell);
                }
                tbl.Rows.Add(row);
            }
        }
        protected void btnSave_Click(object sender, ImageClickEventArgs e)
        {
            // saveData runs before the donor check and returns true without writing anything when
            // the donor code is blank. The blank-donor message is therefore chosen by the second
            // condition.
            if (saveData() && Common.MyCStr(donarCode.Value).Trim().Length !=0)
            {                
                System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.GetType(), "", "JavaScript:alert(\"Data Saved Successfully.\");", true);
                Response.Redirect("frmNewDonation.aspx");

                ClsControls cls = new ClsControls();
                cls.Clear(Form.Controls);
            }
            else if (Common.MyCStr(donarCode.Value).Trim().Length == 0)
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.GetType(), "", "JavaScript:alert(\"First Select Donar.\");", true);
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.GetType(), "", "JavaScript:alert(\"Error in saving Data.\");", true);
            }
        }
        internal bool saveData()
        {           

            DbConnection conn = Common.GetConnection("conn");            
            

            int response = 0;
            ColumnDataCollection col = new ColumnDataCollection();
            try
            {
				if(Common.MyCStr(donarCode.Value).Trim().Length > 0){
	                Control panelQuestionaire = quesPanel.FindControl("quesPanel");
	                // All earlier answers for this donor are deleted first, so saving twice leaves
	                // one set of rows rather than duplicates.
	                TableOperation.deleteRows("Ap_quesResponse", "donarcode", "'" + Common.MyCStr(donarCode.Value).Replace("'", "''") + "'");

	                for (int i = 0; i < rows; i++)
	                {
	                    col = new ColumnDataCollection();
	                    Control Rows = panelQuestionaire.FindControl("row" + i);
	                    col.Add("donarcode", Common.MyCStr(donarCode.Value));
	                    // The changes to j inside the loop skip cells. At j = 0 the code label
	                    // adds quescode and j becomes 2, and the loop step makes it 3. The
	                    // drop-down there adds response and j becomes 4, and the step ends the
	                    // loop at 5, so cells 1 and 2 are never read.
	                    for (int j = 0; j < 4; j++)
	                    {
	                        Control Cells = Rows.FindControl("cell" + i + j);
	                        foreach (Control c in Cells.Controls)
	                        {
	                            if (c.GetType() == typeof(Label))
	                            {
	                                if (j == 0)
	                                {
	                                    col.Add("quescode", Common.MyCStr(((Label)c).Text));
										j = j+ 2;
	                                }                                
	                            }
	                            else if (c.GetType() == typeof(DropDownList))
	                            {
	                                if (j == 3)
	                                {
	                                    string x = Common.MyCStr(((DropDownList)c).SelectedValue);
	                                    // Yes stores 1, and No or any other value stores 0.
	                                    if (x.ToUpper() == "YES")
	                                    {
	                                        col.Add("response", 1);
	                                        j++;
	                                    }
	                                    else
	                                    {
	                                        col.Add("response", 0);
	                                        j++;
	                                    }
	                                }
	                            }
	                        }
	                    }
	                    // response starts at 0, so when neither radio button is checked the row is
	                    // stored as not accepted. The same value goes on every question row.
	                    if (rdbAccept.Checked) response = 1;
	                    else if (rdbReject.Checked) response = 0;
	                    col.Add("isAccepted", response);
	                    col.Add("date", Common.MyCDate(DateTime.Now, "dd/MMM/yyyy"));

	                    Common.UpdateTable("Ap_quesResponse", col, PridalinUpdateTableType.Insert, "", conn, null);                    
	                }
				}
                return true;
            }
            catch (Exception ex)
            {
                // Errors are written to the response and reported as false, which makes
                // btnSave_Click show the error alert when a donor is set.
                Response.Write(ex.Message);                
                return false;
            }
            finally
            {
                if (conn != null)
                    conn.Close();
                conn.Dispose();
            }
        }
    }
}
