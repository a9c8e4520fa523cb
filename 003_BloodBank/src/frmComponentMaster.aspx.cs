/*
 * Shows the blood component master as an HTML table built in code and saves the form as a new or
 * changed AP_BloodCompMast row. CreateTable runs on every request, postbacks included, and runs
 * again after a successful save so the table shows the new data. Each data row carries a hidden
 * code label and a View Details link that passes that row's code to the client-side getData
 * function. SaveData chooses insert or update by whether txtCode holds a code, stores the
 * description, default quantity, expiry days, not-in-use flag and audit fields, and either returns
 * true or throws.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.Common;
using System.Web.Security;

using TelreTor;

namespace BloodBank
{
    public class BloodComponentMaster : System.Web.UI.Page
    {
        protected Panel panelTable;
        protected TextBox txtCode;
        protected Label lbldesc;
        protected TextBox txtdesc;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label lblExdays;
        protected TextBox txtExdays;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected Label lbldefault;
        protected TextBox txtdefault;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected CheckBox chkstatus;
        protected TextBox txtencode;
        protected TextBox txtencodedate;
        protected AjaxControlToolkit.CalendarExtender txtencodedate_CalendarExtender;
        protected TextBox txtlast;
        protected TextBox txtlastdate;
        protected AjaxControlToolkit.CalendarExtender txtlastdate_CalendarExtender;
        protected ImageButton btnSave;

        #region "Events "

        protected void Page_Load(object sender, EventArgs e)
        {
            // The table is rebuilt on every request, not only the first, because controls added in
            // code are not recreated by the page on a postback. Without this, a postback would
            // render no table.
            CreateTable();
        }

        protected void CreateTable()
        {
            DataTable mCompTable = TableOperation.getTable("AP_BloodCompMast", "", "code,name","");
            // Clearing first matters because a save postback calls CreateTable twice, once from
            // Page_Load and again from cmdSave_Click. Without the clear, two tables with the ID
            // dataTable would be added.
            panelTable.Controls.Clear();
            panelTable.ScrollBars = ScrollBars.Auto;

            int r = mCompTable.Rows.Count;
            // This is one more than the column count. With the two selected columns code and name,
            // c is 3, giving the loop indexes 0 for the hidden code, 1 for the description and 2
            // for the link.
            int c = mCompTable.Columns.Count + 1;

            Table tabl = new Table();
            tabl.Attributes.Add("style", "border: thin double #0099CC; width:100%; list-style-type: circle");
            tabl.Attributes.Add("border", "1");
            tabl.ID = "dataTable";
            panelTable.Controls.Add(tabl);
            TableHeaderRow tblHeaderRow = new TableHeaderRow();
            tblHeaderRow.Attributes.Add("class", "grid");

            TableHeaderCell tblHeaderCell = new TableHeaderCell();
            tblHeaderCell.Text = "Code";
            // The code header is hidden and placed between the other two, so the visible headers
            // read Description then View Details, matching the visible data cells.
            tblHeaderCell.Attributes.Add("style", "display:none"); 
            
            TableHeaderCell tblHeaderCell1 = new TableHeaderCell();
            tblHeaderCell1.Text = "Description";
            tblHeaderCell1.Attributes.Add("style", "width:65%");

            TableHeaderCell tblHeaderCell2 = new TableHeaderCell();
            tblHeaderCell2.Text = "View Details";
            tblHeaderCell2.Attributes.Add("style", "width:35%");

            tblHeaderRow.Controls.Add(tblHeaderCell1);
            tblHeaderRow.Controls.Add(tblHeaderCell);
            tblHeaderRow.Controls.Add(tblHeaderCell2);

            tabl.Controls.Add(tblHeaderRow);

            //------ Data Row        


            if (r == 0)
            {
                // With no rows, only this message row is added, and the loop below does not run.
                TableRow tbr = new TableRow();

                TableCell tbc = new TableCell();

                tbc.Height = 50;
                tbc.Attributes.Add("align", "center");
                tbc.ColumnSpan = 4;
                tbc.ForeColor = System.Drawing.Color.Gray;
                tbc.Text = "No Data Found";
                tbr.Controls.Add(tbc);
                tabl.Controls.Add(tbr);
            }
            for (int i = 0; i < r; i++)
            {
                TableRow tbr = new TableRow();

                for (int j = 0; j < c; j++)
                {
                    TableCell tbc = new TableCell();
                    if(j==0)
                    {
                        Label lbl=new Label ();
                        // Adding the row index as a suffix keeps label IDs unique within the
                        // table, for example lblcode0 and lblcode1 for the first two rows.
                        lbl.ID="lblcode"+ (i);
                        lbl.Text =Common.MyCStr (mCompTable.Rows[i]["code"]);
                        tbc.Attributes.Add ("style","display:none");
                        tbc.Controls.Add(lbl);
                        
                    }
                    else  if(j==1)
                    {
                        Label lbl=new Label ();
                        lbl.ID="lblDesc"+ (i);
                        lbl.Text =Common.MyCStr (mCompTable.Rows[i]["name"]);
                        tbc.Attributes.Add ("style","width:65%");
                        tbc.Controls.Add(lbl);
                        
                    }
                    else
                        if (j == 2)
                        {
                            HtmlAnchor halink = new HtmlAnchor();
                            halink.HRef = "#";
                            halink.Title = "Details";
                            halink.InnerText = "View Details";
                            // The row's trimmed code is put in single quotes inside the script
                            // call, so clicking the link passes that code to getData on the
                            // client.
                            halink.Attributes.Add("onclick", "getData('" + Common.MyCStr(mCompTable.Rows[i]["code"]).Trim() + "')");
                            tbc.Attributes.Add("style", "width:35%");
                            tbc.Controls.Add(halink);
                        }


                    // Any index past 2 would add an empty cell, since only indexes 0 to 2 receive
                    // content.
                    tbr.Cells.Add(tbc);
                }
                tabl.Rows.Add(tbr);

            }

         
        }

        #region "Functions"

      

        #endregion


        #endregion



        internal bool SaveData()
        {

            string code = "";
            int yBlock = 0;
            DbConnection thisConnection= Common.GetConnection("conn");

            ColumnDataCollection data = new ColumnDataCollection();

            bool isAdd;
            DataTable mtable,mCompTable;

            try
            {


                isAdd = true;

                if (Common.MyCStr(txtCode.Text).Trim().Length > 0)
                {
                    code = Common.MyCStr(txtCode.Text).Trim();
                    isAdd = false;
                }
                else
                {
                    // A new code is the largest existing code that contains BLC, passed through
                    // Common.incval. When none is found, the fixed first code is used.
                    mtable = TableOperation.getTable("AP_BloodCompMast", " code like '%BLC%'", "max(code) as code", "");
                    mCompTable= TableOperation.getTable("AP_BloodCompMast", "", "", "");
                    
                    if (mtable != null && mtable.Rows.Count > 0 && Common.MyLen(mtable.Rows[0]["code"]) > 0)
                    {
                        code = Common.incval(Common.MyCStr(mtable.Rows[0]["code"]));
                    }
                    else
                    {
                        code = "BLC0000001";
                    }

                }

                // Writing the code back lets a repeat save of the same form update this row rather
                // than insert another.
                txtCode.Text = code;

                data.Add("name", Common.MyCStr(txtdesc.Text));
               
                // Default quantity and expiry days are converted with Common.MycInt before they
                // are stored.
                data.Add("defaultqty", Common.MycInt(txtdefault.Text));

                if (chkstatus.Checked)
                    yBlock = 1;
                else
                    yBlock = 0;
                    
                data.Add("notinuse", yBlock);
                data.Add("expiryDays", Common.MycInt(txtExdays.Text));


                if (isAdd)
                {
                    data.Add("createby", Common.MyCStr(Session["user"]));
                    // Here the creation date is the current date formatted as text, not a date
                    // taken from the form.
                    data.Add("createdate", Common.MyCDate(DateTime.Now).ToString("dd/MMM/yyyy"));

                    data.Add("Code", code);
                    Common.UpdateTable("AP_BloodCompMast", data, PridalinUpdateTableType.Insert, "", thisConnection , null);
                }
                else
                {
                    data.Add("moduser", Common.MyCStr(Session["user"]));
                    data.Add("moddate", Common.MyCDate(DateTime.Now).ToString("dd/MMM/yyyy"));
                    // Single quotes in the code are doubled because the code is placed inside a
                    // quoted filter string.
                    Common.UpdateTable("AP_BloodCompMast", data, PridalinUpdateTableType.Update, "code='" + code.Replace("'", "''") + "'", thisConnection , null);

                }
                return true;
            }
            catch (Exception ex)
            {
                // The error is rethrown with the original as its inner exception, so SaveData
                // never returns false. cmdSave_Click skips its success steps only because the
                // exception leaves it.
                throw new Exception (ex.Message,ex);
            }
            finally
            { if (thisConnection != null) { thisConnection.Close(); thisConnection.Dispose(); } }
        }

        protected void cmdSave_Click(object sender, EventArgs e)
        {
            if (SaveData())
            {

                // The rebuild comes after the save because the table built in Page_Load ran before
                // the new row existed.
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "", "JavaScript:alert(\"Data Saved Successfully.\");", true);
                CreateTable();
            }
        }
    }
}
