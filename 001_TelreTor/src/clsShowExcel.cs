/*
 * Saves the ExcelReport text as a new .xls file in the application's tmp folder and redirects the
 * current response to it. ExcelReport must be set first, and the call must run inside a web
 * request because HttpContext.Current is used.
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
    public class clsShowExcel
    {
        public string ExcelReport;
        public void showReportinExcel()
        {
            HttpContext context = HttpContext.Current;
            string appPath = context.Server.MapPath("~");
            string file;
            string sFile;
            int nFile = 0;
            // A fresh GUID ("N" gives 32 hex digits, no dashes) keeps names apart; the loop only
            // bumps the suffix past 0 if that file already exists.
            string stem = "\\tmp\\tmp" + System.Guid.NewGuid().ToString("N");
            StreamWriter objOut;

            sFile = "~" + stem + nFile + ".xls";
            file = appPath + stem + nFile + ".xls";

            while (File.Exists(file))
            {
                nFile += 1;
                file = appPath + stem + nFile + ".xls";
                sFile = "~" + stem + nFile + ".xls";
            }

            objOut = File.CreateText(file);
            objOut.Write(ExcelReport);
            objOut.Flush();
            objOut.Close();
            // Redirect uses the ~ form of the path just written.
            context.Response.Redirect(sFile);
        }
    }
}
