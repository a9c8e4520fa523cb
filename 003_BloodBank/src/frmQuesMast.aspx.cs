/*
 * Maintains the AP_QuesMast question list through three parts: a grid of all questions, a group
 * drop-down filled from Ap_quesGroup, and a form saved by SaveData. A blank txtCode means an
 * insert with a newly generated code, and a filled one means an update of that code. After a
 * successful save, btnSave_Click reloads and rebinds the grid so the new or changed row appears.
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
    public partial class frmQuesMast : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid and the group list are filled only on the first request; later requests
            // rely on view state for both.
            if (!IsPostBack)
            {
                loadGrid();
                addgroup();
				QuesGridView.DataBind();
            }
        }
        private void addgroup()
        {
            DataTable dtGroup = TableOperation.getTable("Ap_quesGroup", "", "Groupcode,Name", "Name");
            if ((dtGroup != null) && (dtGroup.Rows.Count > 0))
            {
                for (int i = 0; i < dtGroup.Rows.Count; i++)
                {
                    // Each item shows the group name and carries GroupCode as its value, which
                    // SaveData stores as grpcode.
                    ddlGroup.Items.Add(new ListItem(Common.MyCStr(dtGroup.Rows[i]["Name"]), Common.MyCStr(dtGroup.Rows[i]["GroupCode"])));
                }
            }

        }
        private void loadGrid()
        {
            // Sets the data source only, so callers must call DataBind afterwards.
            QuesGridView.DataSource = TableOperation.getTable("AP_QuesMast", "", "", "");            
            
        }
        protected void btnSave_Click(object sender, ImageClickEventArgs e)
        {
            if (SaveData())
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.GetType(), "", "JavaScript:alert(\"Data Saved Successfully.\");enableDisable('false')", true);
                loadGrid();
                 QuesGridView.DataBind();
            }
        }
        internal bool SaveData()
        {
            DbConnection conn = Common.GetConnection("conn");
            ColumnDataCollection col = new ColumnDataCollection();

            string code;
            bool addnew;
            try
            {
                code = null;
                addnew = true;

                if (Common.MyCStr(txtCode.Text).Trim().Length > 0)
                {
                    code = Common.MyCStr(txtCode.Text).Trim();
                    addnew = false;
                }
                else
                {
                    // With no code typed, the next code is derived from the current maximum
                    // through Common.incval, and an empty table starts at QUE0000001.
                    DataTable dt = TableOperation.getTable("AP_QuesMast", "", "max(code) as code", "");
                    if (dt != null && dt.Rows.Count > 0 && Common.MyLen(dt.Rows[0]["code"]) > 0)
                    {
                        code = Common.incval(Common.MyCStr(dt.Rows[0]["code"]));
                    }
                    else
                    {
                        code = "QUE0000001";
                    }
                }
                // Writing the code back means a second click updates this row instead of inserting
                // another one.
                txtCode.Text = code;

                col.Add("question", Common.MyCStr(txtName.Text));
                col.Add("grpcode", Common.MyCStr(ddlGroup.SelectedValue));
                // A checked box stores notinuse as 1, and an unchecked box stores 0.
                if (chkstatus.Checked == true)
                {
                    col.Add("notinuse", 1);
                }
                else
                {
                    col.Add("notinuse", (0));
                }


                // Only inserts set createby, createdate and Code. Updates set moduser and moddate
                // and locate the row by its code, with apostrophes doubled.
                if (addnew == true)
                {
                    col.Add("createby", Common.MyCStr(Session["user"]));
                    col.Add("createdate", Common.MyCDate(DateTime.Now).ToString("dd/MMM/yyyy"));
                    col.Add("Code", code);
                    Common.UpdateTable("AP_QuesMast", col, PridalinUpdateTableType.Insert, "", conn, null);
                }
                else
                {
                    col.Add("moduser", Common.MyCStr(Session["user"]));
                    col.Add("moddate", Common.MyCDate(DateTime.Now).ToString("dd/MMM/yyyy"));
                    Common.UpdateTable("AP_QuesMast", col, PridalinUpdateTableType.Update, "code='" + code.Replace("'", "''") + "'", conn, null);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Errors are written to the response and reported as false, so btnSave_Click skips
                // both the alert and the grid reload.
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
