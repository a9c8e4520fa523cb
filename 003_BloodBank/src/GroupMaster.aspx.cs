/*
 * Adds a question group row to Ap_quesGroup from a code, a name and a donate checkbox. The click
 * handler checks that both text fields are non-blank, then calls SaveData to insert the row
 * through Common.UpdateTable on a fresh "conn" connection. On success it shows a browser alert and
 * clears both fields. The columns written match those that clsCreateTables lists for Ap_quesGroup.
 */
using System;
using System.Data.Common;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using TelreTor;
using AjaxControlToolkit;

namespace BloodBank
{
public class frmGroupMaster : System.Web.UI.Page
{
    protected TextBox txtgrpcode;
    protected TextBox txtgrpname;
    protected Panel Panel1;
    protected CheckBox chkdonate;
    protected Button btngrpAdd;
    System.Data.Common.DbConnection SQLconn;

    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    /// <summary>
    /// Returns true only after the insert call returns. Blank fields give false without touching
    /// the database. Any exception is written to the response as plain text and also gives false,
    /// so the caller shows no alert and keeps the entered values.
    /// </summary>
    internal bool SaveData()
    {
        SQLconn = Common.GetConnection("conn");
        ColumnDataCollection Record = new ColumnDataCollection();

        try
        {
            string cd;
            string nm;
            int cd1 = 0;
            if (Common.MyCStr(txtgrpcode.Text).Trim().Length > 0 && Common.MyCStr(txtgrpname.Text).Trim().Length > 0)
            {
                cd = Common.MyCStr(txtgrpcode.Text).Trim();
                nm = Common.MyCStr(txtgrpname.Text).Trim(); 
                Record.Add("GroupCode", cd); //Primary Key
                Record.Add("Name", nm);
                // IsDonate stores 1 when the box is checked and 0 otherwise.
                if (this.chkdonate.Checked)
                {
                    cd1 = 1;
                }
                
                Record.Add("IsDonate", cd1);
                Common.UpdateTable("Ap_quesGroup", Record, PridalinUpdateTableType.Insert, "", SQLconn);
                return true;
            }
            else
            {
                return false;
            }
        }

        catch (Exception e)
        {
            Response.Write(e.Message);
            return false;
        }
        finally
        {
            if (SQLconn != null) SQLconn.Close();
            SQLconn.Dispose();
        }

    }
    protected void btngrpAdd_Click1(object sender, EventArgs e)
    {
        //check for mandatory Fields
        if (Common.MyLen(Common.MyCStr(txtgrpcode.Text).Trim()) > 0 && Common.MyLen(Common.MyCStr(txtgrpname.Text).Trim()) > 0)
        {
            if (SaveData())
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.GetType(), "", "JavaScript:alert(\"Data Saved Successfully.\")", true);
                txtgrpcode.Text = "";
                txtgrpname.Text = "";
            }
        }
        else
        {
           System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.GetType(), "","JavaScript:alert(\"Please Enter Both Group Code and Name \")" ,true);
        }
    }
}
}
