/*
 * Shows the blood test master list from AP_BloodTestMast as a table built in code inside
 * panelTest, with columns for test name, accepted value, rejected value and an Edit link. An
 * ASP.NET client callback refreshes the table in place. Page_Load rebuilds the table on every
 * request, callbacks included, so its controls exist when RaiseCallbackEvent runs.
 * RaiseCallbackEvent writes fresh values into those controls, renders the panel to HTML and keeps
 * it in retval, which GetCallbackResult then returns to the browser.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Common;
using TelreTor;
namespace BloodBank
{
    public partial class BloodRejectionMaster : System.Web.UI.Page, ICallbackEventHandler
    {
        /// <summary>
        /// Filled by RaiseCallbackEvent and read by GetCallbackResult within the same callback
        /// request.
        /// </summary>
        string retval;

        /// <summary>
        /// Sizes of the most recent build, set in CreateTableForScreening.
        /// </summary>
        int tblRows;
        int tblCols;

        protected void Page_Load(object sender, EventArgs e)
        {            
            // Runs on every request because the table is created in code and not restored from
            // view state. A callback needs tblTest and its cells in place before
            // RaiseCallbackEvent looks them up.
            CreateTableForScreening("");

            ClientScriptManager cs = Page.ClientScript;

            // The generated call sends arg to the server and hands the returned string to the
            // client function ReceiveServerData; CallServer wraps it so page script has one entry
            // point.
            String cbReference = cs.GetCallbackEventReference(this, "arg", "ReceiveServerData", "");
            String callbackScript = "function CallServer(arg, context)" +
                 " {" + cbReference + "; }";
            cs.RegisterClientScriptBlock(this.GetType(), "CallServer",
                callbackScript, true);
        }

        public string GetCallbackResult()
        {
            return retval;
        }

        public void RaiseCallbackEvent(string Arg)
        {
            // The browser's argument is not read; every row is refreshed.
            showUpdate();
            System.IO.StringWriter html = new System.IO.StringWriter();
            panelTest.RenderControl(new HtmlTextWriter(html));
            retval = html.ToString();
            return; 
        }
        
        public void showUpdate()
        {
            // Reads the same four columns in the same order as CreateTableForScreening, so row i
            // and column j match the controls built there.
            DataTable DtReqInfo = TableOperation.getTable("AP_BloodTestMast", "", "code,Name,acceptedvalue,rejectedvalue", "");
            Control table = panelTest.FindControl("tblTest");

            // Controls are found by the IDs set at build time, "row" + i and then "cell" + i + j,
            // so row 2's name cell is cell21.
            for (int i = 0; i < DtReqInfo.Rows.Count; i++)
            {
                Control determiningRow = table.FindControl("row" + i);

                // j has no increment in the loop header. It advances only when the current cell's
                // control is filled: a Label for j 0 and 1, a TextBox for j 2 and 3. With four
                // query columns the loop stops before the Edit link cell.
                for (int j = 0; j < DtReqInfo.Columns.Count; )
                {
                    Control determiningClass = determiningRow.FindControl("cell" + i + j);

                    foreach (Control c in determiningClass.Controls)
                    {
                        if (c.GetType() == typeof(Label))
                        {
                            if (j == 0)
                            {
                                Label lblCode = (Label)c;
                                lblCode.Text = Common.MyCStr(DtReqInfo.Rows[i]["code"]);
                                j = j + 1;
                            }
                            else if(j==1)
                            {
                                Label lblReqNo = (Label)c;
                                lblReqNo.Text = Common.MyCStr(DtReqInfo.Rows[i]["name"]);
                                j = j+ 1;
                            }

                        }

                        else if (c.GetType() == typeof(TextBox))
                        {
                            if (j == 2)
                            {
                                TextBox txtResult = (TextBox)c;
                                txtResult.Text = Common.MyCStr(DtReqInfo.Rows[i]["acceptedvalue"]);
                                j = j + 1;
                            }
                            else if (j == 3)
                            {
                                TextBox txtDoneBy = (TextBox)c;
                                txtDoneBy.Text = Common.MyCStr(DtReqInfo.Rows[i]["rejectedvalue"]);
                                j = j + 1;
                            }
                        }
                        
                    }
                }

            }
        }
      
        protected void CreateTableForScreening(string code)
        {
            DataTable dt = TableOperation.getTable("AP_BloodTestMast", "", "code,Name,acceptedvalue,rejectedvalue", "");

            // Clearing first lets lnlRefresh_Click call this again after Page_Load without leaving
            // two tables that share the tblTest ID.
            panelTest.Controls.Clear();
            panelTest.ScrollBars = ScrollBars.Auto;
            
            tblRows = dt.Rows.Count;
            // With the four queried columns this is 5: code, name, accepted, rejected and the Edit
            // link.
            tblCols = dt.Columns.Count+1;


            Table table = new Table();
            table.ID = "tblTest";
            table.Attributes.Add("style", "border: thin double #0099CC; width:100%; list-style-type: circle");
            panelTest.Controls.Add(table);

            TableHeaderRow headerRow = new TableHeaderRow();
            headerRow.Attributes.Add("class", "grid");
            
            TableHeaderCell headerColCode = new TableHeaderCell();
            headerColCode.Text = "Code";

            TableHeaderCell headerColName = new TableHeaderCell();
            headerColName.Text = "Test Name";
            
            TableHeaderCell headerColResult = new TableHeaderCell();
            headerColResult.Text = "Accepterd";

            TableHeaderCell headerColDoneBy = new TableHeaderCell();
            headerColDoneBy.Text = "Rejected";

            TableHeaderCell headerColEditLink = new TableHeaderCell();
            headerColEditLink.Text = "Edit";

            headerColCode.Attributes.Add("style", "width:0%;display:hidden");
            headerColName.Attributes.Add("style", "width:40%");
            headerColResult.Attributes.Add("style", "width:25%");
            headerColDoneBy.Attributes.Add("style", "width:25%");
            headerColEditLink.Attributes.Add("style", "width:10%");


            headerRow.Controls.Add(headerColCode);
            // Hiding the code header keeps it out of the rendered HTML, matching the hidden code
            // cell in each row so the columns line up.
            headerColCode.Visible = false;
            headerRow.Controls.Add(headerColName);
            headerRow.Controls.Add(headerColResult);
            headerRow.Controls.Add(headerColDoneBy);
            headerRow.Controls.Add(headerColEditLink);
            table.Controls.Add(headerRow);

            
            for (int i = 0; i < tblRows; i++)
            {   
                TableRow row = new TableRow();
                row.ID = "row" + i;

                for (int j = 0; j < tblCols; j++)
                {
                    TableCell cell = new TableCell();
                    // For row 0, column 3 this gives cell03, the same string showUpdate rebuilds.
                    cell.ID = "cell" + i + j;
                    if (j == 0)
                    {
                        Label lbl_Code = new Label();
                        lbl_Code.ID = "lbl_Code" + i;
                        lbl_Code.Text = Common.MyCStr(dt.Rows[i]["code"]);
                        cell.Controls.Add(lbl_Code);
                        cell.Visible = false;
                    }
                    else if (j == 1)
                    {
                        Label lbl_Name = new Label();
                        lbl_Name.ID = "lbl_Name" + i;
                        lbl_Name.Text = Common.MyCStr(dt.Rows[i]["name"]);
                        cell.Attributes.Add("width", "40%");
                        cell.Controls.Add(lbl_Name);
                    }
                    else if (j == 2)
                    {
                        TextBox txt_Result = new TextBox();
                        txt_Result.ID = "txt_Result" + i;
                        txt_Result.Attributes.Add("runat", "server");
                        txt_Result.Text = Common.MyCStr(dt.Rows[i]["acceptedvalue"]);    
                        // Both value boxes are disabled, so the list is read-only here; changes
                        // start from the Edit link.
                        txt_Result.Enabled = false;
                        cell.Attributes.Add("width", "25%");
                        cell.Controls.Add(txt_Result);
                    }
                    else if (j == 3)
                    {
                        TextBox txt_DoneBy = new TextBox();
                        txt_DoneBy.ID = "txt_DoneBy" + i;
                        txt_DoneBy.Attributes.Add("runat", "server");
                        txt_DoneBy.Text = Common.MyCStr(dt.Rows[i]["rejectedvalue"]);
                        txt_DoneBy.Enabled = false;
                        cell.Attributes.Add("width", "25%");
                        cell.Controls.Add(txt_DoneBy);
                    }
                    else if (j == 4)
                    {
                        HtmlAnchor EditLink = new HtmlAnchor();                        
                        EditLink.HRef = "#";
                        EditLink.Title = "Edit";
                        EditLink.InnerText = "Edit";
                        // Passes the row's trimmed code to the client function EditData.
                        EditLink.Attributes.Add("onclick", "EditData('" + Common.MyCStr(dt.Rows[i]["code"]).Trim() + "')"); 
                        cell.Attributes.Add("style", "width:10%");
                        cell.Controls.Add(EditLink);
                    }                                        
                    row.Cells.Add(cell);
                }
                table.Rows.Add(row);
            }

            // The response is sent unbuffered and marked expired and no-cache, so a browser does
            // not reuse a stored copy of the list.
            Response.Buffer = false;
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
        }
        
        /// <summary>
        /// Page_Load already built the table for this postback; this rebuilds it from a new read.
        /// </summary>
        protected void lnlRefresh_Click(object sender, EventArgs e)
        {
            CreateTableForScreening("");
        }
    }
}
