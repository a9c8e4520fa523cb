/*
 * Loads one AP_BloodTestMast record into the form for editing and saves the form back as an insert
 * or an update. The record code arrives in the query string on the first request and is kept in
 * the hidden testcode field, because the code field starts empty with each new page instance.
 * SaveData reads testcode to decide between generating a new code and updating the existing row.
 * btnOk_Click calls SaveData and on success shows an alert, closes the window by script and clears
 * the form.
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
    public partial class frmNewMast : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the record code only during one request; across postbacks the value lives in
        /// testcode.
        /// </summary>
        string code;
        
        protected void Page_Load(object sender, EventArgs e)
        {         
            // Only the first request reads the query string, so edits that are posted back are not
            // overwritten by the stored values.
            if(!IsPostBack)                
            {
                code = Common.MyCStr(Request.QueryString["code"]);
                
                if (Common.MyLen(code) > 0)
                {
                    showData(code);
                    testcode.Value = code;
                }
            }
        }
        private void showData(string tcode)
        {
            // Apostrophes are doubled before the code goes into the quoted filter, and an unknown
            // code leaves the form blank.
            DataTable dt = TableOperation.getTable("AP_BloodTestMast", " code = '"+tcode.Replace("'", "''")+"'","","");
            if (dt == null || dt.Rows.Count == 0) return;

            txtTestName.Text = Common.MyCStr(dt.Rows[0]["name"]);
            txtAccValue.Text = Common.MyCStr(dt.Rows[0]["acceptedvalue"]);
            txtRegValue.Text = Common.MyCStr(dt.Rows[0]["rejectedvalue"]);

            txtModUser.Text = Common.MyCStr(dt.Rows[0]["moduser"]);
            txtUser.Text = Common.MyCStr(dt.Rows[0]["createby"]);
            // Create and modify dates are copied only when non-empty, so a null column keeps
            // whatever text the box already holds.
            if (Common.MyCStr(dt.Rows[0]["createdate"]).Length > 0)
                txtCreateDate.Text = Common.MyCStr(dt.Rows[0]["createdate"]);

            if (Common.MyCStr(dt.Rows[0]["moddate"]).Length > 0)
                txtModDate.Text = Common.MyCStr(dt.Rows[0]["moddate"]);

        }

        internal bool SaveData()
        {
            bool addnew = false;
            code = Common.MyCStr(testcode.Value);
            DbConnection conn = Common.GetConnection("conn");

            ColumnDataCollection col = new ColumnDataCollection();                     
            try
            {
                // An empty hidden code means a new record. The next code is derived from the
                // current maximum through Common.incval, and an empty table starts at CNT0000001.
                if (Common.MyLen(code) == 0)
                {                    
                   DataTable dt= TableOperation.getTable("AP_BloodTestMast", "", "max(code) as code", "");
                   if(dt != null && dt.Rows.Count  > 0 && Common.MyLen(dt.Rows[0]["code"]) > 0)
				   {
						code = Common.incval(Common.MyCStr(dt.Rows[0]["code"]));
				   }
				   else
				   {
				   		code = "CNT0000001";
				   }

                    col.Add("Code", code);
                    if (Common.MyCStr(txtUser.Text).Length > 0)
                        col.Add("CreateBy", Common.MyCStr(txtUser.Text));
                    else
                        col.Add("CreateBy", Common.MyCStr(Session["user"]));

                    // Today's date is formatted with dd/MMM/yyyy before conversion, so the string
                    // passed on has no time part.
                    col.Add("CreateDate", Common.MyCDate(DateTime.Now.ToString("dd/MMM/yyyy"), "dd/MMM/yyyy"));

                    addnew = true;
                }

                col.Add("Name", Common.MyCStr(txtTestName.Text));
                col.Add("AcceptedValue", Common.MyCStr(txtAccValue.Text));
                col.Add("RejectedValue", Common.MyCStr(txtRegValue.Text));
                

                // A modifier name typed into the form takes precedence over the session user.
                if (Common.MyLen(txtModUser.Text )> 0)
                {
                    col.Add("modUser", Common.MyCStr(txtModUser.Text));
                }
                else
                {
                    col.Add("modUser", Common.MyCStr(Session["user"]));
                }
                col.Add("ModDate", Common.MyCDate(DateTime.Now.ToString("dd/MMM/yyyy"),"dd/MMM/yyyy"));
               
                if (addnew)
                {
                    Common.UpdateTable("AP_BloodTestMast", col, PridalinUpdateTableType.Insert, "", conn, null);
                }
                else
                {
                    Common.UpdateTable("AP_BloodTestMast", col, PridalinUpdateTableType.Update, "code='" + code.Replace("'", "''") + "'", conn, null);

                }
                // Clearing the hidden code means a further save from this page instance generates
                // a new code and inserts a row rather than updating this one.
                testcode.Value = "";
                return true;
            }
            catch (Exception ex)
            {
                // Failures are rethrown with the same message, so SaveData either returns true or
                // throws. The finally block still closes and disposes the connection.
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            if (SaveData())
            { 
                System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.GetType(), "", "JavaScript:alert(\"Data Saved Successfully.\");close();", true);

                ClsControls clear = new ClsControls();
                clear.Clear(Form.Controls);
                
                Response.Buffer = false;
				Response.Expires = 0;

				Response.CacheControl = "no-cache";
            }

            else 
			{
				Response.Write("<script>window.close();</script>");
			}
        }
    }
}
