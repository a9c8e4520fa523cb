/*
 * Records the issue of blood against a request as three linked inserts that succeed or fail
 * together. saveData opens a connection and a transaction, then inserts the issue row into
 * AP_IssueBlood, a stock row into Ap_CompStock, and a detail row into Ap_CompStockTR that points
 * at the stock row. It commits at the end. Any exception rolls the transaction back and returns
 * false, which ImageButton1_Click reports with an error alert. On success the handler alerts and
 * clears the form's controls.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.Common;
using System.Web.Security;

using TelreTor;

namespace BloodBank
{
    public class frmIssueBlood : System.Web.UI.Page
    {
        protected HiddenField defaultqty;
        protected HiddenField crossmatch;
        protected HiddenField compCode;
        protected TextBox txtReqNo;
        protected ImageButton imgSearchReqNo;
        protected TextBox txtReqDate;
        protected AjaxControlToolkit.CalendarExtender txtReqDate_CalendarExtender;
        protected TextBox txtDonationNo;
        protected TextBox txtPatName;
        protected TextBox txtRequireDate;
        protected AjaxControlToolkit.CalendarExtender txtRequireDate_CalendarExtender;
        protected TextBox txtBLGroup;
        protected TextBox txtReqComp;
        protected TextBox txtNoOfUnit;
        protected TextBox txtQty;
        protected TextBox txtUnitNo;
        protected TextBox txtIssueUnit;
        protected TextBox txtIssueQty;
        protected TextBox txtIssueNo;
        protected TextBox txtIssueDate;
        protected AjaxControlToolkit.CalendarExtender txtIssueDate_CalendarExtender;
        protected ImageButton ImageButton1;

        #region "Events "

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The issue date defaults to today only on first load, so a date the user changed
                // survives postbacks.
                txtIssueDate.Text = Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").ToString("dd/MMM/yyyy");
            }

            // Changing the issued units calls the client-side getQty function.
            txtIssueUnit.Attributes.Add("onchange", "javascript:getQty();");

           
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            if (saveData())
            {

                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "", "JavaScript:alert(\"Data Saved Successfully.\");", true);
                ClsControls clsControls = new ClsControls();
                // Controls are cleared only after a successful save; after a failure the entries
                // stay on the form.
                clsControls.Clear(Form.Controls);
            }
            else
            {
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "", "JavaScript:alert(\"Error in Saving Data.\");", true);
            }
        }

        protected bool saveData()
        {

            string code = "";
            DbConnection thisConnection = null;
            DbTransaction trans = null;
            ColumnDataCollection data = new ColumnDataCollection();
            DataTable mtable;

            try
            {
                thisConnection = Common.GetConnection("conn");
                // All three inserts below pass this transaction, so the commit at the end keeps
                // all three rows or none of them.
                trans = thisConnection.BeginTransaction();
                mtable = null;

                // The new issue code is the largest existing code passed through Common.incval. An
                // empty table or a missing code falls back to the fixed first code.
                mtable = TableOperation.getTable("AP_IssueBlood", "", "max(code) as code", "");
                if (mtable != null && mtable.Rows.Count > 0 && Common.MyLen(mtable.Rows[0]["code"]) > 0)
                {
                    code = Common.incval(Common.MyCStr(mtable.Rows[0]["code"]));
                }
                else
                {
                    code = "IBC0000001";
                }


                data.Add("Code", code);
                data.Add("RequestNo", Common.MyCStr(txtReqNo.Text));
                // The cross-match code comes from a hidden field and is also used below to look up
                // the blood group.
                data.Add("crossno", Common.MyCStr(crossmatch.Value));
                data.Add("DonationNo", Common.MyCStr(txtDonationNo.Text));
                data.Add("issuedate", Common.MyCDate(txtIssueDate.Text, "dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
                data.Add("issueunit", Common.MyCStr(txtIssueUnit.Text));
                data.Add("issueqty", Common.MyCDbl(txtIssueQty.Text));

                Common.UpdateTable("AP_IssueBlood", data, PridalinUpdateTableType.Insert, "", thisConnection, trans);

                mtable = TableOperation.getTable("Ap_CompStock", "", "max(code) as code", "");
                // This code becomes the key of the new Ap_CompStock row and is reused below as
                // stockcode in the detail row, linking the two.
                string stockcode = Common.incval(Common.MyCStr(mtable.Rows[0]["code"]));
                data = new ColumnDataCollection();
                data.Add("Code", stockcode);
                data.Add("unitNo", Common.MyCStr(txtUnitNo.Text));
                // The blood group is read by TableOperation.getMasterValue from the BLGroup column
                // of the AP_CrossMatch row whose code equals the hidden cross-match value.
                data.Add("blgroup", TableOperation.getMasterValue("AP_CrossMatch", "code", crossmatch.Value, "BLGroup"));
                data.Add("qty", Common.MyCStr(txtIssueQty.Text));
                data.Add("compdate", Common.MyCDate(DateTime.Now));
                data.Add("TC", "CI");
                Common.UpdateTable("Ap_CompStock", data, PridalinUpdateTableType.Insert, "", thisConnection, trans);

                string trCode = "";
                data = new ColumnDataCollection();
                mtable = TableOperation.getTable("Ap_CompStockTR", "", "max(code) as code", "");
                if (mtable != null && mtable.Rows.Count > 0 && Common.MyLen(mtable.Rows[0]["code"]) > 0)
                {
                    trCode = Common.MyCStr(mtable.Rows[0]["code"]);
                }
                else
                {
                    // Unlike the other fallbacks, this fixed code is itself passed through
                    // Common.incval on the next line, as a found maximum would be.
                    trCode = "CSD0000000";
                }
                trCode = Common.incval(trCode);

                data.Add("code", trCode);
                data.Add("stockcode", stockcode);
                data.Add("compcode", Common.MyCStr(compCode.Value));
                data.Add("compname", Common.MyCStr(txtReqComp.Text));
                data.Add("idate", Common.MyCDate(txtIssueDate.Text, "dd/MMM/yyyy"));
                data.Add("qty", Common.MyCStr(txtIssueQty.Text));
                data.Add("RI", -1);



                Common.UpdateTable("Ap_CompStockTR", data, PridalinUpdateTableType.Insert, "", thisConnection, trans);

                trans.Commit();
                return true;
            }
            catch (Exception)
            {
                // Rollback undoes any inserts already made in the transaction, so a failure at the
                // second or third insert leaves none of the rows.
                if (trans != null) trans.Rollback();
                return false;
            }
            finally
            {
                // Close and dispose run only while the connection is still open.
                if (thisConnection != null && thisConnection.State == ConnectionState.Open)
                {
                    thisConnection.Close();
                    thisConnection.Dispose();
                }
            }

        }


      


        #endregion

       

    }
}
