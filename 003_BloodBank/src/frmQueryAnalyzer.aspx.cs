/*
 * Shows and manages a text log kept at ~/test.txt, together with an application-wide Debug flag.
 * Each fresh GET flips Application["Debug"], which every session shares, along with the session's
 * querystatus, then shows the flag and the file. showQuery renders the file as HTML-encoded lines
 * joined by <br>. lnkClear_Click empties the file and lnkRefresh_Click re-reads it, both by way of
 * showQuery.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using TelreTor;



namespace BloodBank
{
    public partial class frmQueryAnalyzer : System.Web.UI.Page
    {


        protected void Page_Load(object sender, EventArgs e)
        {


            // Postbacks from the two links skip the toggle, so only a fresh load changes the flag.
            if(!IsPostBack)
            {
                // Within one session, the first load sets Y and OFF and shows ON. The next load
                // sees Y and OFF, sets N and ON, and shows OFF. The load after that falls to the
                // else branch and goes back to Y. A session whose querystatus is not OFF always
                // lands in the else branch.
                if (Application["Debug"] == null)
                {
                    Application["Debug"] = "Y";
                    Session["querystatus"] = "OFF";
                }
                else
                {
                    if (Application["Debug"].ToString().ToUpper().Trim() == "Y" && Common.MyCStr(Session["querystatus"]) == "OFF")
                    {
                        Application["Debug"] = "N";
                        Session["querystatus"] = "ON";
                    }
                    else
                    {
                        Application["Debug"] = "Y";
                        Session["querystatus"] = "OFF";
                    }
                }

                // The label mirrors the application flag, so it reads ON while this session's
                // querystatus reads OFF.
                lblStatus.Text = Common.MyCStr(Application["Debug"]) == "Y" ? "ON" : "OFF";
                
                
                showQuery();

            }
        }

        protected void showQuery()
        {   
            StreamReader reader = null;
           
            try
            {
            // The label is cleared before the file is opened, so a missing or unreadable file
            // leaves it blank, and an error partway through keeps the lines read so far.
            lblquery.Text = "";
            string path = HttpContext.Current.Server.MapPath("~/test.txt");
            reader = new StreamReader(path);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Each line is encoded before the <br> tag is added, so file text is shown as text
                // rather than read as markup.
                lblquery.Text = lblquery.Text + HttpUtility.HtmlEncode(line) + "<br>";
            }
            reader.Close();
            }
            catch (Exception ex)
            {

            }
            finally
            {
                if (reader!=null)
                reader.Close();
            }
        }

        protected void lnkClear_Click(object sender, EventArgs e)
        {   StreamWriter writer = null;
        
            try
            {
                
                string path = HttpContext.Current.Server.MapPath("~/test.txt");
                // Opening with append set to false truncates the file, so writing the empty string
                // leaves it empty.
                writer = new StreamWriter(path, false);

                writer.Write("");
                writer.Flush();
                writer.Close();

            }
            catch (Exception ex)
            {

            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
                // The label is refreshed whether or not clearing succeeded.
                showQuery();
            }
        }

        protected void lnkRefresh_Click(object sender, EventArgs e)
        {
            showQuery();
        }

    }


}
