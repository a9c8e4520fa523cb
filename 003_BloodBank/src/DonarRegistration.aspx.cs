/*
 * Code-behind for a Web Forms page that registers a blood donor and records one donation. Every
 * request rebuilds two dynamic tables, a questionnaire from question groups flagged for donation
 * and a screening grid with one row per blood test, so that posted values land in them again. On
 * save, the form fields are validated, then saveData reads the answers and test results back out
 * of those controls by their IDs. It writes the donor, questionnaire responses, donation,
 * component stock, stock transaction and screening rows in one database transaction. The builders
 * and saveData share the rows field, Session["rowcount"] and the control ID patterns, which must
 * stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelreTor;

namespace BloodBank
{
    public partial class DonarRegistration : System.Web.UI.Page
    {
        /// <summary>
        /// Number of blood tests in the screening grid. CreateTableForScreening sets it on every
        /// Page_Load, before any click handler runs, so saveData loops over the same count that was
        /// just built.
        /// </summary>
        private int rows = 0;
        /// <summary>
        /// Donor code from the query string. When it is present, the page calls the client
        /// GetCode() script and disables the form.
        /// </summary>
        private string code;

        /// <summary>
        /// The dynamic tables are rebuilt before the IsPostBack check because they must exist with
        /// the same IDs on every request. Without that, btnSave_Click would not find the posted
        /// checkbox and textbox values.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            CreateTable();
            CreateTableForScreening("");
            code = Common.MyCStr(Request.QueryString["code"]);
            if (IsPostBack == false)
            {
                // Formats today's date as dd/MMM/yyyy. This runs only on first load, so a date the
                // user edits is not overwritten on postback.
                txtdonDate.Text = Common.MyCDate(DateTime.Now.ToString(), "dd/MMM/yyyy").ToString("dd/MMM/yyyy");
                loadCombo();
            }
            if (code.Length > 0)
            {
                // Runs client-side GetCode() after the page loads. EnableDisable with false then
                // switches every control in the form off for this request.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:GetCode();", true);
                ClsControls objctrl = new ClsControls();
                objctrl.EnableDisable(Form.Controls, false);
            }
            // Registered on every request, so the keypress shortcut handler is attached on both
            // first load and postbacks.
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "tabshortcut", "document.attachEvent ('onkeypress',ShortcutKeys);", true);
        }

        protected void showData()
        {
        }

        /// <summary>
        /// Fills the two dropdowns from master tables, skipping rows marked notinuse = 1. It is
        /// called only on first load. Each blood group item shows the name and rhtype joined by a
        /// space, while its value stays the code.
        /// </summary>
        private void loadCombo()
        {
            txtBLGroup.DataSource = TableOperation.getTable("AP_BloodGroupMast", "notinuse<>1", "code,name +' ' + rhtype as name", "");
            txtBLGroup.DataBind();

            txtDonarTyp.DataSource = TableOperation.getTable("AP_DonarTypMast", "notinuse<>1", "code,name", "");
            txtDonarTyp.DataBind();

        }

        /// <summary>
        /// Builds the screening grid inside PnlScreening. Each test in AP_BloodTestMast gets a row
        /// with a hidden code label, a name label, a result textbox and a done-by textbox. The code
        /// parameter is not read here.
        /// </summary>
        protected void CreateTableForScreening(string code)
        {
            // Clearing first keeps repeated calls from stacking tables in the panel.
            PnlScreening.Controls.Clear();
            PnlScreening.ScrollBars = ScrollBars.Auto;
            DataTable dtable = TableOperation.getTable("AP_BloodTestMast", "", "code,name", "");
            rows = dtable.Rows.Count;


            int noofrow = dtable.Rows.Count;
            int noofcol = 4;

            Table tblTranscon = new Table();
            tblTranscon.ID = "questable";
            // The second assignment wins. "tblScreening" is the ID that ValidateResult and
            // saveData look up.
            tblTranscon.ID = "tblScreening";
            tblTranscon.Attributes.Add("style", "border: thin double #0099CC; list-style-type: circle");
            tblTranscon.Attributes.Add("border", "1");
            PnlScreening.Controls.Add(tblTranscon);
            TableHeaderRow hr2 = new TableHeaderRow();
            hr2.Attributes.Add("class", "grid");
            TableHeaderCell hcode = new TableHeaderCell();
            hcode.Text = "Code";
            TableHeaderCell htestname = new TableHeaderCell();
            htestname.Text = "Name";
            TableHeaderCell htestresult = new TableHeaderCell();
            htestresult.Text = "Results";
            TableHeaderCell hdonebby = new TableHeaderCell();
            hdonebby.Text = "Done By";


            // The code column is hidden through Visible = false on both the header and each cell.
            // Hidden controls are not rendered but stay in the control tree, so saveData can still
            // read the label text.
            hcode.Attributes.Add("style", "width:0%;display:hidden");
            htestname.Attributes.Add("style", "width:40%");
            htestresult.Attributes.Add("style", "width:20%");
            hdonebby.Attributes.Add("style", "width:40%");


            hr2.Controls.Add(hcode);
            hcode.Visible = false;
            hr2.Controls.Add(htestname);
            hr2.Controls.Add(htestresult);
            hr2.Controls.Add(hdonebby);

            tblTranscon.Controls.Add(hr2);
            for (int a = 0; a < noofrow; a++)
            {
                TableRow tr = new TableRow();
                // Row IDs are "row" plus the zero-based index, and cell IDs are "cell" plus row
                // index plus column index. For example, row 1 column 2 is "cell12". saveData
                // rebuilds these exact strings, so any change here must be made there too.
                tr.ID = "row" + a;
                for (int i = 0; i < noofcol; i++)
                {
                    TableCell tc = new TableCell();
                    tc.ID = "cell" + a + i;
                    if (i == 0)
                    {

                        Label lblcode = new Label();
                        lblcode.ID = "lbl_Code" + a;
                        lblcode.Text = Common.MyCStr(dtable.Rows[a]["code"]).Trim();
                        tc.Controls.Add(lblcode);
                        tc.Visible = false;
                    }
                    else if (i == 1)
                    {
                        Label lblname = new Label();
                        lblname.ID = "lbl_Name" + a;
                        lblname.Text = Common.MyCStr(dtable.Rows[a]["name"]).Trim();
                        tc.Attributes.Add("width", "200px");
                        tc.Controls.Add(lblname);
                    }
                    else if (i == 2)
                    {
                        TextBox txtResult = new TextBox();
                        txtResult.ID = "txt_Result" + a;
                        txtResult.Width = 80;
                        // The client Validate function receives a one-based row number. The
                        // textbox in row a = 0 calls Validate(1).
                        txtResult.Attributes.Add("onblur", "Validate(" + (a + 1) + ")");
                        tc.Attributes.Add("width", "80px");
                        tc.Controls.Add(txtResult);
                    }
                    else if (i == 3)
                    {

                        TextBox txtdoneby = new TextBox();
                        txtdoneby.ID = "txt_DoneBy" + a;
                        tc.Attributes.Add("width", "200px");
                        tc.Controls.Add(txtdoneby);
                    }
                    tr.Cells.Add(tc);
                }
                tblTranscon.Rows.Add(tr);
            }
        }

        /// <summary>
        /// Reads the result textbox of a fixed row, "row1" with cell "cell12", which is the second
        /// test row because row IDs are zero-based. It then shows that text in a browser alert.
        /// With fewer than two test rows, FindControl returns null and the next lookup throws.
        /// </summary>
        protected void ValidateResult()
        {
            int rowno = 1;
            Control screeningTable = PnlScreening.FindControl("tblScreening");
            Control row = screeningTable.FindControl("row" + rowno);
            Control cell = row.FindControl("cell" + rowno + "2");
            Control cellControl = cell.Controls[0];

            string result = Common.MyCStr(((TextBox)cellControl).Text);
            // JavaScriptStringEncode with true wraps the text in quotes and escapes it, so the
            // typed result cannot break out of the alert call.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:alert(" + HttpUtility.JavaScriptStringEncode(result, true) + ");", true);
        }
        /// <summary>
        /// Runs saveData only when validData passes. A failed save leaves the form as entered and
        /// shows an error alert.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (validData() == true)
            {
                if (saveData() == true)
                {

                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:alert(\"Data Saved Successfully.\");", true);
                    txtdonDate.Text = Common.MyCDate(DateTime.Now.ToString(), "dd/MMM/yyyy").ToString("dd/MMM/yyyy");

                    // txtDonar.Text holds the donor code that saveData wrote back, for both a new
                    // and an existing donor. The questionnaire page receives that code.
                    Response.Redirect("frmQuestionnaire.aspx?donarcode=" + txtDonar.Text);

                    ClsControls objclr = new ClsControls();
                    objclr.Clear(Form.Controls);
                    btnSave.Enabled = false;

                }
                else
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:alert(\"Error in Saving Data.\");", true);
                }
            }
        }
        /// <summary>
        /// Checks donor name, received quantity and donation date in that order. It stops at the
        /// first failure, showing an alert and focusing that field. The quantity fails when MyCDbl
        /// gives exactly 0, so only a zero or unparsed value is rejected here.
        /// </summary>
        protected bool validData()
        {
            if (Common.MyCStr(txtDonarName.Text).Trim().Length == 0)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:alert(\"Donar Name is Required.\");", true);
                txtDonarName.Focus();
                return false;
            }

            if (Common.MyCDbl(txtRecvQty.Text) == 0)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:alert(\"Received Qty is Required.\");", true);
                txtRecvQty.Focus();
                return false;
            }
            if (Common.MyCStr(txtdonDate.Text).Length == 0)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:alert(\"Donation Date is Required.\");", true);
                txtdonDate.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the donation questionnaire in panelbrkComp from questions whose group has
        /// IsDonate = '1'. Each question becomes a row with a hidden question code, the question
        /// text, and Yes/No checkboxes preset from quescheck. Any exception is written straight
        /// into the response, and the connection is closed in finally either way.
        /// </summary>
        protected void CreateTable()
        {
            System.Data.Common.DbConnection mcon = null;
            try
            {
                string qrystr = null;
                mcon = Common.GetConnection("conn");
                qrystr = @"select qm.code,qm.Question,qm.quescheck from Ap_QuesMast qm left outer join Ap_QuesGroup qg on qm.grpcode=qg.groupcode where qg.IsDonate='1'";
                DataTable dtable = Common.GetTable(qrystr, "AP_QuesMast", mcon, null);


                panelbrkComp.Controls.Clear();
                panelbrkComp.ScrollBars = ScrollBars.Auto;
                int rowcount = dtable.Rows.Count;
                // The query returns three columns (code, Question, quescheck), so colcount is 2
                // and each row gets two cells. The code sits as a hidden field inside the first
                // cell rather than in a column of its own.
                int colcount = dtable.Columns.Count - 1;

                Table tbl = new Table();
                tbl.Attributes.Add("style", "border: thin double #0099CC; width:100%; list-style-type: circle");
                tbl.Attributes.Add("border", "1");
                tbl.ID = "questable";
                panelbrkComp.Controls.Add(tbl);
                TableHeaderRow hrow = new TableHeaderRow();
                hrow.Attributes.Add("class", "grid");
                TableHeaderCell hcodes = new TableHeaderCell();
                hcodes.Text = "Questions";
                hcodes.Attributes.Add("style", "width:11%");
                TableHeaderCell hcomps = new TableHeaderCell();
                hcomps.Text = "Select";
                hcomps.Attributes.Add("style", "width:30%");

                hrow.Controls.Add(hcodes);

                hrow.Controls.Add(hcomps);

                tbl.Controls.Add(hrow);
                // With no questions, a single spanning "No Data Found" row is added. rowcount is
                // still 0, so the loop below adds nothing and saveData reads no answers.
                if (rowcount == 0)
                {
                    TableRow tr = new TableRow();

                    TableCell cl = new TableCell();
                    cl.Height = 50;
                    cl.Attributes.Add("align", "center");
                    cl.ColumnSpan = 2;
                    cl.ForeColor = System.Drawing.Color.Gray;
                    cl.Text = "No Data Found";

                    tr.Controls.Add(cl);
                    tbl.Controls.Add(tr);
                }
                // saveData reads this back to know how many question rows to walk. A header row
                // sits at index 0, so question i lives at tbl.Rows[i + 1].
                Session["rowcount"] = rowcount;
                for (int i = 0; i < rowcount; i++)
                {
                    TableRow tr = new TableRow();
                    for (int j = 0; j < colcount; j++)
                    {
                        TableCell cl = new TableCell();

                        if (j == 0)
                        {
                            Label ques = new Label();
                            ques.ID = "lblQues" + i.ToString();
                            ques.Text = Common.MyCStr(dtable.Rows[i]["Question"]);
                            cl.Attributes.Add("style", "width:50%");

                            HiddenField hid = new HiddenField();
                            hid.ID = "Qcode" + i.ToString();
                            hid.Value= Common.MyCStr(dtable.Rows[i]["code"]);
                            cl.Controls.Add(hid);
                            cl.Controls.Add(ques);


                        }
                        else if (j == 1)
                        {
                            CheckBox chkyes = new CheckBox();
                            chkyes.ID = "chkyes" + i.ToString();
                            chkyes.Text = "Yes";
                            CheckBox chkno = new CheckBox();
                            chkno.Text = "No";
                            chkno.ID = "chkno" + i.ToString();
                            string value = Common.MyCStr(dtable.Rows[i]["quescheck"]);
                            // A quescheck of "1" ticks Yes and "0" ticks No. Any other value,
                            // including empty, leaves both boxes unticked.
                            if (value == "1")
                            {
                                chkyes.Checked = true;
                            }
                            else if (value == "0")
                            {
                                chkno.Checked = true;
                            }
                            cl.Attributes.Add("style", "width:30%");
                            cl.Controls.Add(chkyes);

                            cl.Controls.Add(chkno);



                        }
                        tr.Cells.Add(cl);
                    }
                    tbl.Rows.Add(tr);
                }
            }
            catch (Exception exp)
            {
                Response.Write(exp.Message);
            }
            finally
            {
                if (mcon != null)
                {
                    mcon.Close();
                    mcon.Dispose();
                }
            }
        }

        /// <summary>
        /// Collects questionnaire answers, then writes every record inside one transaction. Any
        /// exception rolls it all back, writes the message to the response and returns false. On
        /// success it commits, returns true and leaves the donor and donation codes in txtDonar and
        /// txtDonation.
        /// </summary>
        protected bool saveData()
        {
            Table tbl = (Table)panelbrkComp.FindControl("questable");

            #region Questionnaire Details
            List<quesdata> qdata = new List<quesdata>();


            if (tbl != null)
            {
                // Walks the same number of rows that CreateTable stored in the session, skipping
                // the header row through the i + 1 offset.
                for (int i = 0; i < Common.MycInt(Session["rowcount"]); i++)
                {

                    quesdata nq = new quesdata();
                    CheckBox objyes = (CheckBox)tbl.Rows[i + 1].FindControl("chkyes" + i);
                    CheckBox objno = (CheckBox)tbl.Rows[i + 1].FindControl("chkno" + i);
                    HiddenField hid = (HiddenField)tbl.Rows[i + 1].FindControl("Qcode" + i);

                    nq.code= hid.Value;

                    // Yes takes precedence, so a question with both boxes ticked is saved as "1".
                    // With neither ticked, ischeck stays null and is inserted that way.
                    if (objyes.Checked == true)
                    {
                        nq.ischeck = "1";
                    }
                    else
                    {
                        if (objno.Checked == true)
                        {
                            nq.ischeck = "0";
                        }
                    }

                    qdata.Add(nq);
                }
            }

            #endregion


            string icode = "";
            string dcode = "";
            string DSTcode = "";
            DbConnection mcon = null;
            DbTransaction trans = null;
            TelreTor.ColumnDataCollection ht = new ColumnDataCollection();
            try
            {

                mcon = Common.GetConnection("conn");
                trans = mcon.BeginTransaction();

                DataTable dtable = null;
                // CheckNew.Value of "false" means an existing donor, keyed by the code typed in
                // txtDonar. Any other value creates a new donor whose code is Common.incval
                // applied to the current maximum code. The code falls back to DNR0000001 when the
                // table is empty or the maximum is blank.
                if (CheckNew.Value == "false")
                {
                    icode = Common.MyCStr(txtDonar.Text).Trim();
                }
                else
                {
                    dtable = TableOperation.getTable("AP_DonarInfo", "", "max(code) as code", "");
                    if (dtable != null && dtable.Rows.Count > 0 && Common.MyLen(dtable.Rows[0]["code"]) > 0)
                    {
                        icode = Common.incval(Common.MyCStr(dtable.Rows[0]["code"]));
                    }
                    else
                    {
                        icode = "DNR0000001";
                    }
                    // Code is added only for an insert. For an update the key goes in the where
                    // clause instead and is not among the updated columns.
                    ht.Add("Code", icode);
                }
                txtDonar.Text = icode;
                ht.Add("name", Common.MyCStr(txtDonarName.Text));
                ht.Add("Guardian", Common.MyCStr(txtGuardian.Text));
                ht.Add("type", Common.MyCStr(txtDonarTyp.SelectedValue));

                ht.Add("dob", Common.MyCDate(txtDOB.Text, "dd/MMM/yyyy"));
                ht.Add("age", Common.MycInt(txtAge.Text));
                ht.Add("sex", Common.MyCStr(DrpSex.SelectedValue));
                ht.Add("height", Common.MyCDbl(txtheightValue.Text));
                ht.Add("weight", Common.MyCDbl(txtweightValue.Text));
                ht.Add("bloodgroup", Common.MyCStr(txtBLGroup.SelectedValue));
                ht.Add("email", Common.MyCStr(txtEmail.Text));
                ht.Add("mobileno", Common.MyCStr(txtMobileNO.Text));
                ht.Add("contactnoinemgcy", Common.MyCStr(txtEmergencyContact.Text));


                ht.Add("ladd1", Common.MyCStr(txtAdd1.Text));
                ht.Add("ladd2", Common.MyCStr(txtAdd2.Text));
                ht.Add("lcity", Common.MyCStr(txtLcity.Text));
                ht.Add("lstate", Common.MyCStr(txtLState.Text));
                ht.Add("lcountry", Common.MyCStr(txtLCountry.Text));
                ht.Add("lpincode", Common.MyCStr(txtLPin.Text));
                ht.Add("lphoneres", Common.MyCStr(txtLphoneRes.Text));
                ht.Add("lphoneoff", Common.MyCStr(txtLphoneOff.Text));

                ht.Add("padd1", Common.MyCStr(txtPAdd1.Text));
                ht.Add("padd2", Common.MyCStr(txtPAdd2.Text));
                ht.Add("pcity", Common.MyCStr(txtPcity.Text));
                ht.Add("pstate", Common.MyCStr(txtPState.Text));
                ht.Add("pcountry", Common.MyCStr(txtPcountry.Text));
                ht.Add("ppincode", Common.MyCStr(txtPPin.Text));
                ht.Add("pphoneres", Common.MyCStr(txtPhoneRes.Text));
                ht.Add("pphoneoff", Common.MyCStr(txtPhoneOff.Text));

                if (CheckNew.Value == "false")
                {
                    // Single quotes in the code are doubled before being placed in the where
                    // clause. For example, A'B becomes 'A''B'.
                    Common.UpdateTable("AP_DonarInfo", ht, PridalinUpdateTableType.Update, "code='" + icode.Replace("'", "''") + "'", mcon, trans);
                }
                else
                {
                    Common.UpdateTable("AP_DonarInfo", ht, PridalinUpdateTableType.Insert, "", mcon, trans);
                }

                #region 
                // Each collected question becomes one Ap_quesResponse row stamped with today's
                // date. This happens on every save, whether the donor is new or updated.
                foreach (var a in qdata)
                {
                    ht = new ColumnDataCollection();
                    ht.Add("donarcode", icode);
                    ht.Add("quescode", a.code);
                    ht.Add("response", a.ischeck);
                    ht.Add("date", Common.MyCDate(DateTime.Now, "dd/MMM/yyyy"));
                    Common.UpdateTable("Ap_quesResponse", ht, PridalinUpdateTableType.Insert, "", mcon, trans);
                }

                #endregion

                #region Donation
                ht = new ColumnDataCollection();
                string unitno = "";
                // The donation code and unit number come from the maximums of their own columns,
                // each passed through Common.incval. Only the code is checked for blank, so an
                // empty table gives DND0000001 and UNT0000001 together.
                dtable = TableOperation.getTable("Ap_DonationDetails", "", "max(code) as code,max(unitno) as unitno", "");
                if (dtable != null && dtable.Rows.Count > 0 && Common.MyLen(dtable.Rows[0]["code"]) > 0)
                {
                    dcode = Common.incval(Common.MyCStr(dtable.Rows[0]["code"]));
                    unitno = Common.incval(Common.MyCStr(dtable.Rows[0]["unitno"]));
                }
                else
                {
                    dcode = "DND0000001";
                    unitno = "UNT0000001";
                }
                txtDonation.Text = dcode;

                ht.Add("code", dcode);
                ht.Add("donarcode", icode);
                ht.Add("donationdate", Common.MyCDate(txtdonDate.Text, "dd/MMM/yyyy"));
                ht.Add("pulse", Common.MycInt(txtPulseValue.Text));
                ht.Add("temperature", Common.MyCDbl(txtTempValue.Text));
                ht.Add("weight", Common.MyCDbl(txtweightValue.Text));
                ht.Add("height", Common.MyCDbl(txtheightValue.Text));
                ht.Add("bloodpressure", Common.MyCDbl(txtBPVlaue.Text));

                ht.Add("unitno", unitno);
                int isaccepted = 0;
                // Only a checked Accept radio button stores 1. Anything else, including neither
                // button checked, stores 0.
                if (rdoAccept.Checked == true)
                {
                    isaccepted = 1;
                }
                ht.Add("isaccepted", isaccepted);
                ht.Add("rqty", Common.MyCDbl(txtRecvQty.Text));
                ht.Add("otherchemqty", Common.MyCDbl(txtOtherChemQty0.Text));
                ht.Add("rejectionreason", Common.MyCStr(txtReason.Text));
                ht.Add("labremarks", Common.MyCStr(txtLabRemarks0.Text));
                ht.Add("hospitalname", "");
                ht.Add("hospitalno", "");
                ht.Add("createuser", Common.MyCStr(Session["user"]));
                ht.Add("createdate", System.DateTime.Now.ToString("dd/MMM/yyyy"));
                Common.UpdateTable("Ap_DonationDetails", ht, PridalinUpdateTableType.Insert, "", mcon, trans);
                #endregion

                #region compstock
                // Adds a whole-blood stock entry for the new unit number, using the donation's
                // blood group, date and received quantity. stockcode is kept because the
                // transaction row below refers to it.
                ht = new ColumnDataCollection();
                dtable = TableOperation.getTable("Ap_CompStock", "", "max(code) as code", "");
                string stockcode = (dtable != null && dtable.Rows.Count > 0 && Common.MyLen(dtable.Rows[0]["code"]) > 0) ? Common.incval(Common.MyCStr(dtable.Rows[0]["code"])) : "CSE0000001";
                ht.Add("code", stockcode);
                ht.Add("unitno", unitno);
                ht.Add("blgroup", Common.MyCStr(txtBLGroup.SelectedValue));
                ht.Add("collectiondate", Common.MyCDate(txtdonDate.Text, "dd/MMM/yyyy"));
                ht.Add("compname", "WHOLEBLOOD");
                ht.Add("qty", Common.MyCDbl(txtRecvQty.Text));
                ht.Add("idate", Common.MyCDate(DateTime.Now, "dd/MMM/yyyy"));
                ht.Add("tc", "WB");
                isaccepted = 0;
                Common.UpdateTable("Ap_CompStock", ht, PridalinUpdateTableType.Insert, "", mcon, trans);
                #endregion

                #region compstocktr
                ht = new ColumnDataCollection();

                // icode is reused here for the stock transaction code. That is possible because
                // the donor code was already copied into txtDonar and used by every donor-linked
                // insert above.
                dtable = TableOperation.getTable("Ap_CompStockTR", "", "max(code) as code", "");
                if (dtable != null && dtable.Rows.Count > 0 && Common.MyLen(dtable.Rows[0]["code"]) > 0)
                {
                    icode = Common.incval(Common.MyCStr(dtable.Rows[0]["code"]));
                }
                else
                {
                    icode = "CSD0000001";
                }
                ht.Add("code", icode);
                ht.Add("stockcode", stockcode);
                ht.Add("compcode", "WHOLEBLOOD");
                ht.Add("compname", "Whole Blood");
                ht.Add("qty", Common.MyCDbl(txtRecvQty.Text));
                ht.Add("idate", Common.MyCDate(DateTime.Now, "dd/MMM/yyyy"));
                ht.Add("ri", 1);
                Common.UpdateTable("Ap_CompStockTR", ht, PridalinUpdateTableType.Insert, "", mcon, trans);
                #endregion
                #region screening
                // The screening seed is the current maximum code, not yet passed through incval.
                // The loop applies Common.incval before each row, so the first row never reuses
                // the existing maximum, and an empty table starts from DST0000000.
                dtable = TableOperation.getTable("Ap_DonarScreening", "", "max(code) as code", "");
                if (dtable != null && dtable.Rows.Count > 0 && Common.MyLen(dtable.Rows[0]["code"]) > 0)
                {
                    DSTcode = Common.MyCStr(dtable.Rows[0]["code"]);
                }
                else
                {
                    DSTcode = "DST0000000";
                }


                Control screeningTable = PnlScreening.FindControl("tblScreening");
                for (int i = 0; i < rows; i++)
                {
                    ht = new ColumnDataCollection();
                    Control row = screeningTable.FindControl("row" + i);

                    // A code is taken for every test row, including rows skipped below for having
                    // no positive result. That can leave gaps in the saved sequence.
                    DSTcode = Common.incval(DSTcode);
                    ht.Add("code", DSTcode);
                    ht.Add("donationcode", dcode);

                    string testcode = "";
                    double result = 0;
                    // j advances only when a control of the expected type is found in the current
                    // cell. Each cell built by CreateTableForScreening holds exactly one control,
                    // so each of the four cells is visited once. The name label in column 1 only
                    // moves j on.
                    for (int j = 0; j < 4; )
                    {
                        Control cell = row.FindControl("cell" + i + j);
                        foreach (Control cellControl in cell.Controls)
                        {
                            if (cellControl.GetType() == typeof(Label))
                            {
                                if (j == 0)
                                {

                                    testcode = Common.MyCStr(((Label)cellControl).Text);
                                    ht.Add("testcode", testcode);
                                    j = j + 1;
                                }
                                else if (j == 1)
                                {
                                    j = j + 1;
                                }
                            }
                            else if (cellControl.GetType() == typeof(TextBox))
                            {
                                if (j == 2)
                                {
                                    // The result is parsed to a number only to decide whether to
                                    // save the row. The stored value is the text exactly as typed.
                                    result = Common.MyCDbl(((TextBox)cellControl).Text);
                                    ht.Add("result", Common.MyCStr(((TextBox)cellControl).Text));
                                    j = j + 1;
                                }
                                else if (j == 3)
                                {
                                    string doneby = Common.MyCStr(((TextBox)cellControl).Text);
                                    // An empty done-by box falls back to the logged-in user held
                                    // in Session["user"].
                                    if (doneby.Length > 0) ht.Add("doneby", doneby);
                                    else ht.Add("doneby", Common.MyCStr(Session["user"]));
                                    j = j + 1;
                                }
                            }
                        }
                    }
                    ht.Add("date", Common.MyCDate(DateTime.Now, "dd/MMM/yyyy"));

                    // Only tests with a numeric result above 0 are inserted. For example, a result
                    // that MyCDbl turns into 0, such as "0", leaves no screening row for that
                    // test.
                    if (result > 0)
                    {

                        Common.UpdateTable("Ap_DonarScreening", ht, PridalinUpdateTableType.Insert, "", mcon, trans);
                    }
                }
                #endregion
                trans.Commit();
                return true;

            }
            catch (Exception ex)
            {
                if (trans != null) trans.Rollback();
                Response.Write(ex.Message);
                return false;
            }
            finally
            {
                // The connection is closed only if it is still open, and this runs after commit
                // and rollback alike.
                if (mcon != null && mcon.State == ConnectionState.Open)
                {
                    mcon.Close(); mcon.Dispose();
                }
            }
        }
        /// <summary>
        /// Holds one questionnaire answer: the question code and "1", "0" or null.
        /// </summary>
        public class quesdata
        {
            public string code;
            public string ischeck;
        }
    }
}
