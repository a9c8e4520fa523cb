using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.Security;

using System.Data.OleDb;

using TelreTor.PridalinControls;
using System.IO;

namespace TelreTor
{
    public class clsShowWord
    {
        public string wordReport;
        public void showReportinWord()
        {
            HttpContext context = HttpContext.Current;
            string appPath = context.Server.MapPath("~");
            string file;
            string sFile;
            int nFile = 0;
            StreamWriter objOut;

            sFile = "~\\tmp\\tmp" + nFile + ".doc";
           file = appPath + "\\tmp\\tmp" + nFile + ".doc"; 

            while (File.Exists(file))
            {                
                nFile += 1;
                file = appPath + "\\tmp\\tmp" + nFile + ".doc";
                sFile = "~\\tmp\\tmp" + nFile + ".doc";
            }            

            objOut = File.CreateText(file);
            objOut.Write(wordReport);
            objOut.Flush();           
            objOut.Close();
            context.Response.Redirect(sFile);
        }
    }
}
