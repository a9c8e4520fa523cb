/*
 * Maintains donor types in AP_DonarTypMast. The grid lists every row, and saving either inserts a
 * new type or updates the one whose code is in the code box. A new type takes the next code after
 * the current maximum, and that code is written back to the box so a later save of the same form
 * updates it. The session user and the current date are stamped as creator on insert, or as
 * modifier on update.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelreTor;
using System.Data.Common;



namespace BloodBank
{
    public partial class DonarTypeMaster : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                loadGrid();
                DonarTypeGridView.DataBind();
            }
        }
        /// <summary>
        /// Only sets the data source; callers must call DataBind, as Page_Load and btnSave_Click
        /// do.
        /// </summary>
        private void loadGrid()
        {

          DonarTypeGridView.DataSource=TableOperation.getTable("AP_DonarTypMast","","");
        }
        protected void btnSave_Click(object sender, ImageClickEventArgs e)
        {
            if (SaveData())
            {
                // On failure nothing is re-bound and no alert is shown. SaveData has already
                // written the error message into the response.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "", "JavaScript:alert(\"Data Saved Successfully.\");enableDisable('false')", true);
                loadGrid();
                DonarTypeGridView.DataBind();
            }
        }

        internal bool SaveData()
        {
            DbConnection con = Common.GetConnection("conn");
            ColumnDataCollection param = new ColumnDataCollection();
            string code;
            bool isNew;
            DataTable tbl;
            try
            {
                code = null;
                isNew = true;
                if (TelreTor.Common.MyCStr(txtCode.Text).Trim().Length > 0)
                {
                    code = TelreTor.Common.MyCStr(txtCode.Text).Trim();
                    isNew = false;
                }
                else
                {
                    tbl = TableOperation.getTable("AP_DonarTypMast", "", "max(code) as code");
                    if (tbl != null && tbl.Rows.Count > 0 && TelreTor.Common.MyLen(tbl.Rows[0]["code"]) > 0)
                    {
                        code = TelreTor.Common.incval(TelreTor.Common.MyCStr(tbl.Rows[0]["code"]));
                    }
                    else
                    {
                        // An empty table starts at DNT0000001, used as is. Otherwise the maximum
                        // code is passed through incval.
                        code = "DNT0000001";
                    }
                }
                param.Add("name", TelreTor.Common.MyCStr(txtName.Text));
                // notinuse is 1 when the status box is checked and 0 otherwise.
                if (chkstatus.Checked == true)
                {
                    param.Add("notinuse", 1);
                }
                else
                {
                    param.Add("notinuse", 0);
                }
                if (isNew)
                {
                    param.Add("createby", TelreTor.Common.MyCStr(Session["user"]));
                    param.Add("createdate", TelreTor.Common.MyCDate(DateTime.Now).ToString("dd/MMM/yyyy"));
                    param.Add("Code", code);
                    TelreTor.Common.UpdateTable("AP_DonarTypMast", param, PridalinUpdateTableType.Insert, "", con);
                }
                else
                {
                    param.Add("moduser", TelreTor.Common.MyCStr(Session["user"]));
                    param.Add("moddate", TelreTor.Common.MyCDate(DateTime.Now).ToString("dd/MMM/yyyy"));
                    // The update matches the row by the trimmed, escaped code from the box.
                    TelreTor.Common.UpdateTable("AP_DonarTypMast", param, PridalinUpdateTableType.Update, "code='" + clsQuery.escapeSql(code) + "'", con);
                }
                txtCode.Text = code;
                return true;
            }
            catch (Exception ex)
            {
                Response.Write(ex.Message);
                return false;
            }
            finally
            {
                if (con != null) con.Close();
                con.Dispose();
            }

        }

       

    }
}
