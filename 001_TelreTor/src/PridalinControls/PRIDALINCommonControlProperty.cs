/*
 * Requires each implementing control to expose a readable and writable pridalinTag string.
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


namespace TelreTor.PridalinControls
{
    public interface PRIDALINCommonControlProperty
    {
        string pridalinTag { get; set; }
    }
}
