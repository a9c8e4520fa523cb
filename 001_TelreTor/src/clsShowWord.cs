/*
 * Saves the wordReport text as a new .doc file in the application's tmp folder, then redirects the
 * current response to it. wordReport must be assigned before the call, which needs an active web
 * request because it reads HttpContext.Current.
 */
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
            // The GUID makes each stem unique; the suffix starts at 0 and grows only while a file
            // with that name exists.
            string stem = "\\tmp\\tmp" + System.Guid.NewGuid().ToString("N");
            StreamWriter objOut;

            sFile = "~" + stem + nFile + ".doc";
           file = appPath + stem + nFile + ".doc"; 

            while (File.Exists(file))
            {                
                nFile += 1;
                file = appPath + stem + nFile + ".doc";
                sFile = "~" + stem + nFile + ".doc";
            }            

            // CreateText overwrites nothing here, since the loop ensured the path was free.
            objOut = File.CreateText(file);
            objOut.Write(wordReport);
            objOut.Flush();           
            objOut.Close();
            context.Response.Redirect(sFile);
        }
    }
}
