/*
 * Enters a blood request for a patient, saves it to Ap_BloodRequest and then moves to the
 * cross-match page for that request. The first load fills the component and blood group lists and
 * the request date. btnSave_Click runs validData and then saveData, which inserts a new row when
 * txtRequestNo is blank and otherwise updates the row with that code. An insert writes the new
 * code back into txtRequestNo, which the redirect then puts in the query string.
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
    public partial class frmBloodRequest : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {            
            if (!IsPostBack)
            {
                txtRequestDate.Text = Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").ToString("dd/MMM/yyyy");
                LoadComp();
                // Passes the first selected component code to the client function getDefaultQty
                // once the lists are bound; this is not repeated on postbacks.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:getDefaultQty('" + drpReqComp.SelectedValue + "');", true);
            }
            // Leaving the unit count box calls the client function CalculateQty.
            txtNoOfUnit.Attributes.Add("onblur", "CalculateQty()");

            // A blank request number means a new request: the encode date shows today and the
            // change fields are locked.
            if (Common.MyCStr(txtRequestNo.Text).Trim().Length == 0)
            {
                txtEncodedBy.Enabled = true;
                txtEncodeDate.Text = Common.MyCDate(DateTime.Now).ToString("dd/MMM/yyyy");
                txtChangeBy.Enabled = false;
                txtChangeDate.Enabled = false;
            }


        }

        private void LoadComp()
        {

            drpReqComp.DataSource = TableOperation.getTable("AP_BloodCompMast", "notinuse<>1", "name,code,defaultqty", "name");
            drpReqComp.DataBind();
            drpBLGroup.DataSource = TableOperation.getTable("AP_BloodGroupMast", "notinuse<>1", "name,code", "name");
            drpBLGroup.DataBind();

            drpMBLGroup.DataSource = TableOperation.getTable("AP_BloodGroupMast", "notinuse<>1", "name,code", "name");
            drpMBLGroup.DataBind();
        }
        protected void btnSave_Click(object sender, ImageClickEventArgs e)
        {
            if (validData())
            {
                if (saveData())
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:alert(\"Data Saved Successfully.\");", true);
                
                    Response.Redirect("frmCrossMatchDetail.aspx?RequestNo=" + txtRequestNo.Text, true);
                    
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:alert(\"Error in Saving Data.\");", true);
                }
            }
        }

        protected bool saveData()
        {
            string code = "";
            DbConnection con = null;

            ColumnDataCollection request = new ColumnDataCollection();
            try
            {
                con = Common.GetConnection("conn");
                DataTable dt = null;
                // The next code comes from Common.incval applied to the highest stored code. It is
                // worked out on updates too but used only on insert.
                dt = TableOperation.getTable("Ap_BloodRequest", "", "max(code) as code", "");
                if (dt != null && dt.Rows.Count > 0 && Common.MyLen(dt.Rows[0]["code"]) > 0)
                {
                    code = Common.incval(Common.MyCStr(dt.Rows[0]["code"]));
                }
                else
                {
                    // Used when the query returns no row or the max code is empty, as in an empty
                    // table.
                    code = "BLR0000001";
                }

                request.Add("PatNo", Common.MyCStr(txtIPDNo.Text));
                request.Add("RequestDate", Common.MyCDate(txtRequestDate.Text, "dd/MMM/yyyy"));
                request.Add("RequireDate", Common.MyCDate(txtRequiredate.Text, "dd/MMM/yyyy"));
                request.Add("RequireComponent", Common.MyCStr(drpReqComp.SelectedValue));
                request.Add("ReqQty", Common.MyCDbl(txtReqQty.Text));
                request.Add("QtyinUnit", Common.MyCDbl(txtNoOfUnit.Text));

                if (Common.MyCStr(txtRequestNo.Text).Trim().Length > 0)
                {
                    request.Add("ChangeBy", Common.MyCStr(Session["user"]));
                    request.Add("ChangeDate", Common.MyCDate(DateTime.Now).ToString("dd/MMM/yyyy"));
                    // Quotes in the request number are doubled so it stays a single string literal
                    // in the where clause.
                    Common.UpdateTable("Ap_BloodRequest", request, PridalinUpdateTableType.Update, "code='" + Common.MyCStr(txtRequestNo.Text).Replace("'", "''") + "'", con, null);
                }
                else
                {
                    // Writing the code back lets btnSave_Click redirect with the new request
                    // number.
                    txtRequestNo.Text = code;
                    request.Add("Code", code);
                    request.Add("EncodeBy", Common.MyCStr(Session["user"]));
                    request.Add("EncodeDate", Common.MyCDate(DateTime.Now).ToString("dd/MMM/yyyy"));
                    Common.UpdateTable("Ap_BloodRequest", request, PridalinUpdateTableType.Insert, "", con, null);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // The connection is closed and disposed only when it is open.
                if (con != null && con.State == ConnectionState.Open)
                {
                    con.Close();
                    con.Dispose();
                }
            }
        }
        /// <summary>
        /// Only the patient number is checked; an empty or all-space txtIPDNo stops the save with
        /// an alert.
        /// </summary>
        protected bool validData()
        {
            if (Common.MyCStr(txtIPDNo.Text).Trim().Length == 0)
            {

                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:alert(\"First Select Patient.\");", true);
                return false;
            }
            else
            {
                return true;
            }

        }
    }
}
