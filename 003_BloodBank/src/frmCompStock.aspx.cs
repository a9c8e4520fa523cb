/*
 * Records how one collected whole-blood unit is split into components. Page_Load fills and locks
 * the unit fields from the query string and registers a client callback. A callback sends an XML
 * list of components to RaiseCallbackEvent, which calls SaveData. The postback path is Save_Click,
 * which calls SaveCompDetail and reads the grid built by CreateCompDetailTable. Both save paths
 * write one Ap_CompStock header row, then Ap_CompStockTR detail rows for components with positive
 * quantity, then one whole-blood row with RI -1. CreateTable and AddNewRow build a second, simpler
 * grid ("ItemTable") whose add button posts back to addimg_Click.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.Common;
using TelreTor;
using System.Xml;
namespace BloodBank
{
    public partial class frmCompStock : System.Web.UI.Page, ICallbackEventHandler
    {
        /// <summary>
        /// Holds the raw "isOld" query-string value; only the exact string "true" locks and
        /// pre-fills the unit fields.
        /// </summary>
        private string isOld = "false";
        /// <summary>
        /// Number of component rows in the grid, set by CreateCompDetailTable; SaveCompDetail loops
        /// this many times, and while it is 0 only the whole-blood row is written.
        /// </summary>
        private int rows;
        /// <summary>
        /// Blood group code from the query string, stored as-is in the header row; it is only
        /// assigned when isOld is "true", so otherwise the header gets null.
        /// </summary>
        private string blcode;
        /// <summary>
        /// Carries the save outcome from RaiseCallbackEvent to GetCallbackResult, which ASP.NET
        /// calls next on the same page instance.
        /// </summary>
        public string retval;
        /// <summary>
        /// Runs on every request, including client callbacks, so blcode and the text fields are
        /// filled again before RaiseCallbackEvent reads them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Asks the browser to run loadCombo once the page has loaded.
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "", "JavaScript:loadCombo();", true);
            isOld = Common.MyCStr(Request.QueryString["isOld"]);
            // Unit number, group, collection date and available quantity come from the query
            // string and are made read-only; the group is shown by its master name, not its code.
            if (isOld == "true")
            {
                txtUnitNo.Enabled = false;
                txtblgroup.Enabled = false;
                txtCollDate.Enabled = false;
                txtUnitNo.Text = Common.MyCStr(Request.QueryString["unitNo"]);
                blcode = Common.MyCStr(Request.QueryString["blgroup"]);
                // Looks up the name column of AP_BloodGroupMast for the row whose code equals
                // blcode.
                txtblgroup.Text = TableOperation.getMasterValue("AP_BloodGroupMast", "code", blcode, "name");
                txtCollDate.Text = Common.MyCDate(Request.QueryString["colldate"], "dd/MMM/yyyy").ToString("dd/MMM/yyyy");
                txtAvailQty.Text = Common.MyCStr(Request.QueryString["availqty"]);
                txtCompName.Text = TableOperation.getMasterValue("AP_BloodCompMast", "code", "WHOLEBLOOD", "name");
            }
            // The composition date is always today; CreateCompDetailTable adds each component's
            // expiry days to this value, so it must be set first.
            txtCompDate.Text = Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").ToString("dd/MMM/yyyy");
            ClientScriptManager cs = this.Page.ClientScript;
            // Builds the client-side script that sends "arg" to this page and passes the server
            // reply to the client function ReceiveServerData, with a null context.
            string cbReference = cs.GetCallbackEventReference(this, "arg", "ReceiveServerData", "null");
            String callbackScript = "function CallServer(arg, context) {" + cbReference + "; }";
            cs.RegisterClientScriptBlock(this.GetType(), "CallServer", callbackScript, true);
        }

        /// <summary>
        /// Returns whatever RaiseCallbackEvent stored: "True" or "False" from SaveData, or "0" for
        /// an empty argument.
        /// </summary>
        public string GetCallbackResult()
        {
            return retval;
        }
        /// <summary>
        /// Entry point for a client CallServer call; the argument is the XML component list that
        /// SaveData parses.
        /// </summary>
        public void RaiseCallbackEvent(string Arg)
        {
            if (Arg.Length > 0)
            {
                // bool.ToString gives "True" or "False", which is what the client receives.
                retval = SaveData(Arg).ToString();
            }
            else
            {
                retval = "0";
            }
        }
        /// <summary>
        /// Saves a split from XML shaped like &lt;Items&gt;&lt;Item BlComp=".." ExpiryDate=".."
        /// Qty=".."/&gt;&lt;/Items&gt;, using the unit fields on the page for the header row. It
        /// returns true after all inserts, or false after writing the SQL error message into the
        /// response.
        /// </summary>
        internal bool SaveData(string XMLItems)
        {
            DbConnection cn;
            TelreTor.ColumnDataCollection colValue = new TelreTor.ColumnDataCollection();
            cn = Common.GetConnection("conn");
            string newCode, newCode2, newCode3;
            DataTable dtMaxVal;

            XmlDocument doc = new XmlDocument();
            // With no resolver, the parser does not fetch external resources that the XML refers
            // to.
            doc.XmlResolver = null;

            try
            {
                doc.Load(new System.IO.StringReader(XMLItems));
                newCode = null;
                newCode2 = null;
                newCode3 = null;
                // Each new code is derived from the current largest code in the table, passed
                // through Common.incval.
                dtMaxVal = TableOperation.getTable("Ap_CompStock", "", "max(code) as code", "");
                if ((dtMaxVal != null) && (dtMaxVal.Rows.Count > 0) && (Common.MyLen(dtMaxVal.Rows[0]["code"]) > 0))
                {
                    newCode = Common.incval(Common.MyCStr(dtMaxVal.Rows[0]["code"]));
                }
                else
                {
                    // On an empty Ap_CompStock table the first header code is CSE0000001.
                    newCode = "CSE0000001";
                }
                // The header always records the unit as whole blood with TC "CB"; its expiry date
                // comes from the page's txtExpDate box.
                colValue.Add("Code", newCode);
                colValue.Add("unitNo", Common.MyCStr(txtUnitNo.Text));
                colValue.Add("compname", "WHOLEBLOOD");
                colValue.Add("blgroup", blcode);
                colValue.Add("collectiondate", Common.MyCStr(txtCollDate.Text));
                colValue.Add("idate", Common.MyCDate(DateTime.Now, "dd/MMM/yyyy"));
                colValue.Add("qty", Common.MyCStr(txtAvailQty.Text));
                colValue.Add("expirydate", Common.MyCDate(Common.MyCStr(txtExpDate.Text)));
                colValue.Add("compdate", Common.MyCDate(DateTime.Now));
                colValue.Add("TC", "CB");
                // The header must be inserted first, because every detail row carries its code as
                // stockcode.
                Common.UpdateTable("Ap_CompStock", colValue, PridalinUpdateTableType.Insert, "", cn);
                // Seeds the detail numbering from the current maximum; the seed is not used as-is
                // but passed through incval before each row.
                dtMaxVal = TableOperation.getTable("Ap_CompStockTR", "", "max(code) as code", "");
                if ((dtMaxVal != null) && (dtMaxVal.Rows.Count > 0) && (Common.MyLen(dtMaxVal.Rows[0]["code"]) > 0))
                {
                    newCode2 = Common.MyCStr(dtMaxVal.Rows[0]["code"]);
                }
                else
                {
                    // On an empty Ap_CompStockTR table the seed is CSD0000000, so the first
                    // component row gets incval of that value.
                    newCode2 = "CSD0000000";
                }
                // Only top-level nodes are scanned, so the Items element must be the document
                // root; other elements are ignored.
                foreach (XmlNode node in doc.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element && node.Name == "Items")
                    {
                        // DefaultQty is reset once per Items element, so an Item without a Qty
                        // attribute is judged by the last Qty read before it.
                        double DefaultQty = 0;
                        foreach (XmlNode item in node.ChildNodes)
                        {
                            if (item.NodeType == XmlNodeType.Element && item.Name == "Item")
                            {
                                if (item.Attributes.Count > 0)
                                {
                                    colValue = new TelreTor.ColumnDataCollection();
                                    // A code is used up for every Item with attributes, even one
                                    // that is later skipped; the whole-blood row re-reads the
                                    // maximum, so such gaps do not matter.
                                    newCode2 = Common.incval(newCode2);
                                    newCode3 = newCode2;
                                    colValue.Add("code", newCode2);
                                    colValue.Add("stockcode", newCode);
                                    // Only the attributes BlComp, ExpiryDate and Qty are read; the
                                    // component name is looked up in AP_BloodCompMast by the
                                    // BlComp code.
                                    foreach (XmlAttribute attributes in item.Attributes)
                                    {
                                        if (attributes.Name == "BlComp")
                                        {
                                            colValue.Add("compcode", Common.MyCStr(attributes.Value));
                                            colValue.Add("compname", TableOperation.getMasterValue("AP_BloodCompMast", "code", Common.MyCStr(attributes.Value), "name"));
                                        }
                                        else if (attributes.Name == "ExpiryDate")
                                        {
                                            colValue.Add("expirydate", Common.MyCStr(attributes.Value));
                                        }
                                        else if (attributes.Name == "Qty")
                                        {
                                            DefaultQty = Common.MyCDbl(attributes.Value);
                                            colValue.Add("qty", Common.MyCStr(attributes.Value));
                                        }
                                    }
                                    colValue.Add("idate", Common.MyCDate(DateTime.Now, "dd/MMM/yyyy"));
                                    // Component rows carry RI 1, and the whole-blood row written
                                    // afterwards carries RI -1 under the same stockcode.
                                    colValue.Add("RI", 1);
                                    // Items with zero, negative or non-numeric quantity are not
                                    // stored.
                                    if (DefaultQty > 0)
                                    {
                                        Common.UpdateTable("Ap_CompStockTR", colValue, PridalinUpdateTableType.Insert, "", cn);
                                    }
                                }
                            }
                        }
                    }
                }
                //saving whole blood collected
                colValue = new TelreTor.ColumnDataCollection();
                // The maximum is read again after the component inserts, so the whole-blood code
                // follows the last code actually stored.
                dtMaxVal = TableOperation.getTable("Ap_CompStockTR", "", "max(code) as code", "");
                if ((dtMaxVal != null) && (dtMaxVal.Rows.Count > 0) && (Common.MyLen(dtMaxVal.Rows[0]["code"]) > 0))
                {
                    newCode3 = Common.incval(Common.MyCStr(dtMaxVal.Rows[0]["code"]));
                }
                else
                {
                    // This fallback is used directly, not passed through incval, because no
                    // component row was stored.
                    newCode3 = "CSD0000001";
                }
                colValue.Add("code", newCode3);
                colValue.Add("stockcode", newCode);
                colValue.Add("compcode", "WHOLEBLOOD");
                colValue.Add("compname", "Whole Blood");
                colValue.Add("qty", Common.MyCDbl(txtAvailQty.Text));
                colValue.Add("idate", Common.MyCDate(DateTime.Now, "dd/MMM/yyyy"));
                // The whole-blood quantity is the unit's available quantity from txtAvailQty.
                colValue.Add("ri", -1);
                Common.UpdateTable("Ap_CompStockTR", colValue, PridalinUpdateTableType.Insert, "", cn);

                return true;
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                // Only SQL errors are caught here; any other exception leaves the method after the
                // finally block.
                HttpContext.Current.Response.Write(exc.Message);
                return false;
            }
            finally
            {
                // The connection is closed and disposed whether the save returned or threw.
                if (cn != null) cn.Close(); cn.Dispose();

            }
        }

        /// <summary>
        /// Appends one more data row to the ItemTable grid. IDs are suffixed with the current row
        /// count, which includes the header row.
        /// </summary>
        protected void AddNewRow()
        {
            Table itemTable = (Table)panelCompDetail.FindControl("ItemTable");
            int rows = itemTable.Rows.Count;
            TableRow tbRow = new TableRow();
            TableCell cell = new TableCell();
            System.Web.UI.HtmlControls.HtmlSelect selBlComp = new System.Web.UI.HtmlControls.HtmlSelect();
            // After CreateTable the table holds a header and one row (2 rows), so the first added
            // row gets selBlComp2, expiryDate2 and Qty2.
            selBlComp.ID = "selBlComp" + rows;
            selBlComp.Name = selBlComp.ID;
            cell.Attributes.Add("style", "width:55%");
            cell.Controls.Add(selBlComp);
            TableCell cell1 = new TableCell();
            System.Web.UI.HtmlControls.HtmlInputText txtExpDate = new System.Web.UI.HtmlControls.HtmlInputText();
            txtExpDate.ID = "expiryDate" + rows;
            txtExpDate.Attributes.Add("focus", "showCalender('expiryDate' + rowCount)");
            cell1.Attributes.Add("style", "width:25%");
            cell1.Attributes.Add("style", "align:center");
            cell1.Controls.Add(txtExpDate);
            TableCell cell2 = new TableCell();
            System.Web.UI.HtmlControls.HtmlInputText txtQty = new System.Web.UI.HtmlControls.HtmlInputText();
            txtQty.ID = "Qty" + rows;
            cell2.Attributes.Add("style", "width:25%");
            cell2.Attributes.Add("align", "center");
            cell2.Controls.Add(txtQty);
            tbRow.Cells.Add(cell);
            tbRow.Cells.Add(cell1);
            tbRow.Cells.Add(cell2);
            itemTable.Rows.Add(tbRow);
        }

        /// <summary>
        /// Postback save: on success the form controls are cleared and the browser is sent to
        /// frmPendingBloodToComp.aspx; on failure an error text is written instead.
        /// </summary>
        protected void Save_Click(object sender, EventArgs e)
        {
            if (SaveCompDetail())
            {
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "", "JavaScript:alert(\"Data Saved Successfully.\");", true);
                ClsControls ClearControl = new ClsControls();
                ClearControl.Clear(Form.Controls);
                // Response.Redirect ends the current response here.
                Response.Redirect("frmPendingBloodToComp.aspx");
            }
            else { Response.Write("Error In save Information"); }
        }

        /// <summary>
        /// Same save as SaveData, but the component rows are read from the server-side grid built
        /// by CreateCompDetailTable rather than from XML. It relies on the control IDs that method
        /// assigns.
        /// </summary>
        internal bool SaveCompDetail()
        {
            DbConnection cn;
            TelreTor.ColumnDataCollection colValue = new TelreTor.ColumnDataCollection();
            cn = Common.GetConnection("conn");
            string newCode, newCode2, newCode3;
            DataTable dtMaxVal;
            try
            {
                newCode = null;
                newCode2 = null;
                newCode3 = null;
                dtMaxVal = TableOperation.getTable("Ap_CompStock", "", "max(code) as code", "");
                if ((dtMaxVal != null) && (dtMaxVal.Rows.Count > 0) && (Common.MyLen(dtMaxVal.Rows[0]["code"]) > 0))
                {
                    newCode = Common.incval(Common.MyCStr(dtMaxVal.Rows[0]["code"]));
                }
                else
                {
                    newCode = "CSE0000001";
                }
                colValue.Add("Code", newCode);
                colValue.Add("unitNo", Common.MyCStr(txtUnitNo.Text));
                colValue.Add("compname", "WHOLEBLOOD");
                colValue.Add("blgroup", blcode);
                colValue.Add("collectiondate", Common.MyCStr(txtCollDate.Text));
                colValue.Add("idate", Common.MyCDate(DateTime.Now, "dd/MMM/yyyy"));
                colValue.Add("qty", Common.MyCStr(txtAvailQty.Text));
                colValue.Add("expirydate", Common.MyCDate(Common.MyCStr(txtExpDate.Text)));
                colValue.Add("compdate", Common.MyCDate(DateTime.Now));
                colValue.Add("TC", "CB");
                Common.UpdateTable("Ap_CompStock", colValue, PridalinUpdateTableType.Insert, "", cn);
                dtMaxVal = TableOperation.getTable("Ap_CompStockTR", "", "max(code) as code", "");
                if ((dtMaxVal != null) && (dtMaxVal.Rows.Count > 0) && (Common.MyLen(dtMaxVal.Rows[0]["code"]) > 0))
                {
                    newCode2 = Common.MyCStr(dtMaxVal.Rows[0]["code"]);
                }
                else
                {
                    newCode2 = "CSD0000000";
                }
                Control compDetail = panelCompDetail.FindControl("compDetail");
                // Row i matches row i of the grid, whose ID is "row" + i.
                for (int i = 0; i < rows; i++)
                {
                    double DefaultQty = 0;
                    colValue = new TelreTor.ColumnDataCollection();
                    Control pRow = compDetail.FindControl("row" + i);
                    // Each row takes the next code in sequence, even if its quantity later causes
                    // it to be skipped.
                    newCode3 = Common.incval(newCode2);
                    newCode2 = newCode3;
                    colValue.Add("code", newCode3);
                    colValue.Add("stockcode", newCode);
                    int c = 0;
                    // c walks the grid columns 0 to 3 and only advances when the expected control
                    // is found: a Label in cells 0 and 1, a Panel in cells 2 and 3.
                    while (c < 4)
                    {
                        Control pCell = pRow.FindControl("cell" + i + c);
                        foreach (Control cell in pCell.Controls)
                        {
                            // Cell 0 holds the hidden component code and cell 1 holds the
                            // component name, both as Labels.
                            if (cell.GetType() == typeof(Label))
                            {
                                if (c == 0)
                                {
                                    colValue.Add("compcode", Common.MyCStr(((Label)cell).Text));
                                    c = c + 1;
                                }
                                else if (c == 1)
                                {
                                    colValue.Add("compname", Common.MyCStr(((Label)cell).Text));
                                    c = c + 1;
                                }
                            }
                            else if (cell.GetType() == typeof(Panel))
                            {
                                if (c == 2)
                                {
                                    // These IDs rebuild the ones from CreateCompDetailTable; for
                                    // row 1 the expiry box is panelexpdate12 / txtExpDate1.
                                    Control txtpanel = cell.FindControl("panelexpdate" + i + c);
                                    Control txt = txtpanel.FindControl("txtExpDate" + i);
                                    if (txt.GetType() == typeof(TextBox))
                                    {
                                        colValue.Add("expirydate", Common.MyCStr(((TextBox)txt).Text));
                                    }
                                    c = c + 1;

                                }
                                else if (c == 3)
                                {
                                    Control txtpanel = cell.FindControl("panelqty" + i + c);
                                    Control txt = txtpanel.FindControl("txtdftdate" + i);
                                    if (txt.GetType() == typeof(TextBox))
                                    {
                                        // The quantity box for row i is txtdftdate + i; its text
                                        // is parsed as a double both for the skip test and for the
                                        // stored value.
                                        DefaultQty = Common.MyCDbl(((TextBox)txt).Text);
                                        colValue.Add("qty", Common.MyCDbl(((TextBox)txt).Text));
                                    }
                                    c = c + 1;
                                }
                            }
                        }
                    }
                    colValue.Add("idate", Common.MyCDate(DateTime.Now, "dd/MMM/yyyy"));
                    colValue.Add("RI", 1);
                    // Components whose quantity is not positive are left out.
                    if (DefaultQty > 0)
                    {
                        Common.UpdateTable("Ap_CompStockTR", colValue, PridalinUpdateTableType.Insert, "", cn);
                    }
                }
                //saving whole bllod collected
                colValue = new TelreTor.ColumnDataCollection();
                // Same whole-blood row as in SaveData: the code comes from the new maximum, with
                // fallback CSD0000001 if no detail row exists.
                dtMaxVal = TableOperation.getTable("Ap_CompStockTR", "", "max(code) as code", "");
                if ((dtMaxVal != null) && (dtMaxVal.Rows.Count > 0) && (Common.MyLen(dtMaxVal.Rows[0]["code"]) > 0))
                {
                    newCode3 = Common.incval(Common.MyCStr(dtMaxVal.Rows[0]["code"]));
                }
                else
                {
                    newCode3 = "CSD0000001";

                }
                colValue.Add("code", newCode3);
                colValue.Add("stockcode", newCode);
                colValue.Add("compcode", "WHOLEBLOOD");
                colValue.Add("compname", "Whole Blood");
                colValue.Add("qty", Common.MyCDbl(txtAvailQty.Text));
                colValue.Add("idate", Common.MyCDate(DateTime.Now, "dd/MMM/yyyy"));
                colValue.Add("ri", -1);
                Common.UpdateTable("Ap_CompStockTR", colValue, PridalinUpdateTableType.Insert, "", cn);
                return true;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HttpContext.Current.Response.Write(ex.Message);
                return false;
            }
            finally
            {
                if (cn != null) cn.Close(); cn.Dispose();

            }
        }

        /// <summary>
        /// Rebuilds panelCompDetail as a grid with one row per AP_BloodCompMast record. Each row
        /// has a hidden code, the component name, an expiry date box and a quantity box. It also
        /// sets rows, which SaveCompDetail uses.
        /// </summary>
        protected void CreateCompDetailTable()
        {
            DataTable dt = TableOperation.getTable("AP_BloodCompMast", "", "code,name,expirydays,defaultqty", "");
            // Clearing first leaves at most one compDetail table in the panel.
            panelCompDetail.Controls.Clear();
            panelCompDetail.ScrollBars = ScrollBars.Auto;
            // One grid row for each master record.
            rows = dt.Rows.Count; // No.of records 
            // The query returns 4 columns, so each row gets 5 cells; the fifth (j = 4) stays empty
            // under the add-image header.
            int columnCount = dt.Columns.Count+1; // no. of columns
            Table pTable1 = new Table();
            pTable1.Attributes.Add("style", "border: thin double #0099CC; width:100%; list-style-type: circle");
            pTable1.Attributes.Add("border", "1");
            pTable1.ID = "compDetail";
            panelCompDetail.Controls.Add(pTable1);
            //HeaderRow
            TableHeaderRow headerRow = new TableHeaderRow();
            headerRow.Attributes.Add("class", "grid");
            TableHeaderCell headCode = new TableHeaderCell();
            headCode.Text = "Code";
            // Hidden to match the hidden code cell in each row.
            headCode.Attributes.Add("style", "display:none");
            TableHeaderCell headComp = new TableHeaderCell();
            headComp.Text = "Component";
            headComp.Attributes.Add("style", "width:65%");
            TableHeaderCell headExpDt = new TableHeaderCell();
            headExpDt.Text = "Expiry Date";
            headExpDt.Attributes.Add("style", "width:35%");
            TableHeaderCell headqty = new TableHeaderCell();
            headqty.Text = "Qty";
            headqty.Attributes.Add("style", "width:30%");
            TableHeaderCell AddImage = new TableHeaderCell();
            AddImage.Attributes.Add("style", "width:5%");
            System.Web.UI.HtmlControls.HtmlImage img = new System.Web.UI.HtmlControls.HtmlImage();
            // This add button only calls the client function addRow; it does not post back.
            img.Attributes.Add("onclick", "addRow()");
            img.Src = "_assets/img/plus.jpg";
            img.Width = 20;
            img.Height = 20;
            AddImage.Controls.Add(img);
            //Adding cells to row
            headerRow.Controls.Add(headCode);
            headerRow.Controls.Add(headComp);
            headerRow.Controls.Add(headExpDt);
            headerRow.Controls.Add(headqty);
            headerRow.Controls.Add(AddImage);
            pTable1.Controls.Add(headerRow);
            for (int i = 0; i < rows; i++)
            {
                //Row
                TableRow tbRow = new TableRow();
                tbRow.ID = "row" + i;
                //Cell
                for (int j = 0; j < columnCount; j++)
                {
                    TableCell cell = new TableCell();
                    // j is a single digit, so "cell" + i + j stays unique: row 1, column 2 gives
                    // cell12, and row 12 gives cell120 to cell124.
                    cell.ID = "cell" + i + j;

                    if (j == 0)
                    {
                        Label lblCode = new Label();
                        lblCode.ID = "lblcode" + i;
                        lblCode.Text = Common.MyCStr(dt.Rows[i]["code"]);
                        cell.Attributes.Add("style", "display:none");
                        cell.Controls.Add(lblCode);


                    }
                    else if (j == 1)
                    {
                        Label lblCompName = new Label();
                        lblCompName.ID = "lblCompName" + i;
                        lblCompName.Text = Common.MyCStr(dt.Rows[i]["name"]);
                        cell.Attributes.Add("style", "width:55%");
                        cell.Controls.Add(lblCompName);
                    }
                    else if (j == 2)
                    {
                        Panel pPanel = new Panel();
                        pPanel.ID = "panelexpdate" + i + j;
                        pPanel.CssClass = "roundTextBoxdiv";
                        TextBox txt = new TextBox();
                        txt.ID = "txtExpDate" + i;
                        txt.CssClass = "roundTextBox";
                        AjaxControlToolkit.CalendarExtender txtcalender = new AjaxControlToolkit.CalendarExtender();
                        txtcalender.ID = txt.ID + "_CalendarExtender";
                        txtcalender.CssClass = "cal_Theme1";
                        txtcalender.TargetControlID = txt.ID;
                        txtcalender.Format = "dd/MMM/yyyy";
                        // Default expiry is the composition date plus the component's expirydays;
                        // a component with 35 expiry days gets the composition date plus 35 days.
                        txt.Text = Common.MyCDate(txtCompDate.Text, "dd/MMM/yyyy").AddDays(Common.MyCDbl(dt.Rows[i]["expirydays"])).ToString("dd/MMM/yyyy");
                        cell.Attributes.Add("style", "width:25%");
                        cell.Attributes.Add("align","center");
                        pPanel.Controls.Add(txt);
                        pPanel.Controls.Add(txtcalender);
                        cell.Controls.Add(pPanel);
                    }
                    else if (j == 3)
                    {
                        Panel pPanel = new Panel();
                        pPanel.ID = "panelqty" + i + j;
                        pPanel.CssClass = "roundTextBoxdiv";
                        TextBox txt = new TextBox();
                        txt.CssClass = "roundTextBox";
                        txt.ID = "txtdftdate" + i;
                        txt.Text = "View Details";
                        // The quantity box shows the component's defaultqty from the master table.
                        txt.Text = Common.MyCStr(dt.Rows[i]["defaultqty"]);
                        cell.Attributes.Add("style", "width:20%");
                        pPanel.Controls.Add(txt);
                        cell.Controls.Add(pPanel);
                    }
                    tbRow.Cells.Add(cell);

                }

                // Adding RowSet to Table.
                pTable1.Rows.Add(tbRow);
            }


        }
        /// <summary>
        /// Builds the ItemTable grid with a header and one empty row (select, expiry and quantity
        /// inputs with suffix 1). Its add button posts back to addimg_Click, which appends rows
        /// through AddNewRow. It adds to the panel without clearing it.
        /// </summary>
        protected void CreateTable()
        {
            panelCompDetail.ScrollBars = ScrollBars.Auto;
            Table pTable1 = new Table();
            pTable1.Attributes.Add("style", "border: thin double #0099CC; width:100%; list-style-type: circle");
            pTable1.Attributes.Add("border", "1");
            pTable1.ID = "ItemTable";
            panelCompDetail.Controls.Add(pTable1);
            //HeaderRow
            TableHeaderRow headerRow = new TableHeaderRow();
            headerRow.Attributes.Add("class", "grid");
            TableHeaderCell headComp = new TableHeaderCell();
            headComp.Text = "Component";
            headComp.Attributes.Add("style", "width:65%");
            TableHeaderCell headExpDt = new TableHeaderCell();
            headExpDt.Text = "Expiry Date";
            headExpDt.Attributes.Add("style", "width:35%");
            TableHeaderCell headqty = new TableHeaderCell();
            headqty.Text = "Qty";
            headqty.Attributes.Add("style", "width:30%");
            TableHeaderCell AddImage = new TableHeaderCell();
            AddImage.Attributes.Add("style", "width:5%");
            ImageButton img = new ImageButton();
            img.ImageUrl = "_assets/img/plus.jpg";
            // A server ImageButton, so a click posts back and raises addimg_Click.
            img.Click += new ImageClickEventHandler(addimg_Click);
            img.Width = 20;
            img.Height = 20;
            AddImage.Controls.Add(img);
            //Adding cells to row
            headerRow.Controls.Add(headComp);
            headerRow.Controls.Add(headExpDt);
            headerRow.Controls.Add(headqty);
            headerRow.Controls.Add(AddImage);
            pTable1.Controls.Add(headerRow);
            //Row
            TableRow tbRow = new TableRow();
            //Cell
            //first cell
            TableCell cell = new TableCell();
            System.Web.UI.HtmlControls.HtmlSelect selBlComp = new System.Web.UI.HtmlControls.HtmlSelect();
            // Suffix 1 matches the first data row; the header is row 0.
            selBlComp.ID = "selBlComp1";
            cell.Attributes.Add("style", "width:55%");
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "", "JavaScript:loadCombo();", true);
            cell.Controls.Add(selBlComp);
            //second cell
            TableCell cell1 = new TableCell();
            System.Web.UI.HtmlControls.HtmlInputText txtExpDate = new System.Web.UI.HtmlControls.HtmlInputText();
            txtExpDate.ID = "expiryDate1";
            txtExpDate.Attributes.Add("focus", "showCalender('expiryDate' + rowCount)");
            cell1.Attributes.Add("style", "width:25%");
            cell1.Attributes.Add("style", "align:center");
            cell1.Controls.Add(txtExpDate);
            TableCell cell2 = new TableCell();
            //third cell
            System.Web.UI.HtmlControls.HtmlInputText txtQty = new System.Web.UI.HtmlControls.HtmlInputText();
            txtQty.ID = "Qty1";
            cell2.Attributes.Add("style", "width:25%");
            cell2.Attributes.Add("align", "center");
            cell2.Controls.Add(txtQty);
            //Adding cells to row
            tbRow.Cells.Add(cell);
            tbRow.Cells.Add(cell1);
            tbRow.Cells.Add(cell2);

            pTable1.Rows.Add(tbRow);


        }

        /// <summary>
        /// Handle Click Event of Add New Icon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void addimg_Click(object sender, ImageClickEventArgs e)
        {
            // Appends one empty row to ItemTable.
            AddNewRow();

        }
    }
}
