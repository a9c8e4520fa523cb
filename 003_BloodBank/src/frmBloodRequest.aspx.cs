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
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:getDefaultQty('" + drpReqComp.SelectedValue + "');", true);
            }
            txtNoOfUnit.Attributes.Add("onblur", "CalculateQty()");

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

            ColumnDataCollection S = new ColumnDataCollection();
            try
            {
                con = Common.GetConnection("conn");
                DataTable dt = null;
                dt = TableOperation.getTable("Ap_BloodRequest", "", "max(code) as code", "");
                if (dt != null && dt.Rows.Count > 0 && Common.MyLen(dt.Rows[0]["code"]) > 0)
                {
                    code = Common.incval(Common.MyCStr(dt.Rows[0]["code"]));
                }
                else
                {
                    code = "BLR0000001";
                }

                S.Add("PatNo", Common.MyCStr(txtIPDNo.Text));
                S.Add("RequestDate", Common.MyCDate(txtRequestDate.Text, "dd/MMM/yyyy"));
                S.Add("RequireDate", Common.MyCDate(txtRequiredate.Text, "dd/MMM/yyyy"));
                S.Add("RequireComponent", Common.MyCStr(drpReqComp.SelectedValue.ToString()));
                S.Add("ReqQty", Common.MyCDbl(txtReqQty.Text));
                S.Add("QtyinUnit", Common.MyCDbl(txtNoOfUnit.Text));

                if (Common.MyCStr(txtRequestNo.Text).Trim().Length > 0)
                {
                    S.Add("ChangeBy", Common.MyCStr(Session["user"]));
                    S.Add("ChangeDate", Common.MyCDate(DateTime.Now).ToString("dd/MMM/yyyy"));
                    Common.UpdateTable("Ap_BloodRequest", S, PridalinUpdateTableType.Update, "code='" + Common.MyCStr(txtRequestNo.Text).Replace("'", "''") + "'", con, (DbTransaction)null);
                }
                else
                {
                    txtRequestNo.Text = code;
                    S.Add("Code", code);
                    S.Add("EncodeBy", Common.MyCStr(Session["user"]));
                    S.Add("EncodeDate", Common.MyCDate(DateTime.Now).ToString("dd/MMM/yyyy"));
                    Common.UpdateTable("Ap_BloodRequest", S, PridalinUpdateTableType.Insert, "", con, (DbTransaction)null);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (con != null && con.State == ConnectionState.Open)
                {
                    con.Close();
                    con.Dispose();
                }
            }
        }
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
