/*
 * Lists the rows of AP_BloodGroupMast in a grid and saves the form as a new or changed row of that
 * table. On first load, loadGrid sets the grid's source and Page_Load binds it. btnSave_Click
 * calls SaveData; only when that returns true does it show an alert and reload and rebind the
 * grid. SaveData chooses insert or update by whether txtCode holds a code and writes through
 * Common.UpdateTable on its own connection.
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
    public class BloodGroupMaster : System.Web.UI.Page
    {
        protected GridView GroupDespGridView;
        /// <summary>
        /// Holds the code of the record being edited; when it is empty, the next save inserts a new
        /// row.
        /// </summary>
        protected TextBox txtCode;
        protected TextBox txtName;
        protected DropDownList txtRhTyp;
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
            if (!IsPostBack)
            {
                // loadGrid only assigns DataSource, so each caller must call DataBind itself.
                loadGrid();
                GroupDespGridView.DataBind();
            }
        }

        #region "Functions"

        private void loadGrid()
        {
            GroupDespGridView.DataSource = TableOperation.getTable("AP_BloodGroupMast", "", "", "");
        }


        #endregion


        #endregion
        
        protected void btnSave_Click(object sender, ImageClickEventArgs e)
        {
            if (SaveData())
            {

                // The startup script shows the alert and then calls the page's enableDisable
                // function with 'false'.
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "", "JavaScript:alert(\"Data Saved Successfully.\");enableDisable('false')", true);
                loadGrid();
                GroupDespGridView.DataBind();
            }
        }

        internal bool SaveData()
        {

            DbConnection thisConnection = Common.GetConnection("conn");
            ColumnDataCollection data = new ColumnDataCollection();
            String code;
            bool isAdd;
            DataTable mtable;
            try
            {

                code = null;
                isAdd = true;

                // A non-blank code means an existing row is being edited, so the save becomes an
                // update keyed on that code.
                if (Common.MyCStr(txtCode.Text).Trim().Length > 0)
                {
                    code = Common.MyCStr(txtCode.Text).Trim();
                    isAdd = false;
                }
                else
                {
                    // A new code is the largest existing code passed through Common.incval. When
                    // no row or no code is found, the fixed starting code below is used.
                    mtable = TableOperation.getTable("AP_BloodGroupMast", "", "max(code) as code", "");
                    if (mtable != null && mtable.Rows.Count > 0 && Common.MyLen(mtable.Rows[0]["code"]) > 0)
                    {
                        code = Common.incval(Common.MyCStr(mtable.Rows[0]["code"]));
                    }
                    else
                    {
                        code = "BGM0000001";
                    }

                }

                // Writing the code back to the form means a repeat save of the same form updates
                // this row instead of adding another.
                txtCode.Text = code;

                data.Add("name", Common.MyCStr(txtName.Text));
                data.Add("rhtype", Common.MyCStr(txtRhTyp.SelectedItem));
                // notinuse is stored as 1 when the checkbox is ticked and 0 otherwise.
                if (chkstatus.Checked)
                    data.Add("notinuse", 1);
                else
                    data.Add("notinuse", 0);


                if (isAdd)
                {
                    data.Add("createby", Common.MyCStr(Session["user"]));
                    // On insert the creation date comes from the date typed on the form, while an
                    // update stamps the current date.
                    data.Add("createdate", Common.MyCDate(Common.MyCStr(txtencodedate.Text)));


                    data.Add("Code", code);
                    Common.UpdateTable("AP_BloodGroupMast", data, PridalinUpdateTableType.Insert, "", thisConnection, null);
                }
                else
                {
                    data.Add("moduser", Common.MyCStr(Session["user"]));
                    data.Add("moddate", Common.MyCDate(DateTime.Now).ToString("dd/MMM/yyyy"));
                    // Single quotes in the code are doubled because the code is placed inside a
                    // quoted filter string.
                    Common.UpdateTable("AP_BloodGroupMast", data, PridalinUpdateTableType.Update, "code='" + code.Replace("'", "''") + "'", thisConnection, null);

                }
                return true;
            }
            catch (Exception ex)
            {
                // Errors are written to the response and reported as false, so btnSave_Click shows
                // no alert and leaves the grid as it was.
                Response.Write(ex.Message);
                return false;
            }
            finally
            { if (thisConnection != null) thisConnection.Close(); thisConnection.Dispose(); }
        }
    }
}
