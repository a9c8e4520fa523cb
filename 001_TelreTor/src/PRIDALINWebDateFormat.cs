using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.SessionState;
using System.Web.Configuration;
using System.Data.SqlClient;


namespace TelreTor
{
    /// <summary>
    /// Enumaration used to define the standard format for all dates and
    /// times on the web site.
    /// </summary> 
    public enum PRIDALINWebDateFormat
    {
        PRIDALINShowDateTime = 0, 	// Use the default display format.
        PRIDALINShowDateOnly = 1,	// Shows the date in the
        // 'dd-MMM-yyyy' format
        PRIDALINShowTimeOnly = 2,	// Shows the time in the
        // 'HH:mm:ss' format.
        ddMMMyyyy = 3,			// Shows the date in the 'dd-MMM-yyyy' format
        // same as PRIDALINShowDateOnly
        ddMMyyy = 4,			// Shows the date in the 'dd-MM-yyyy' format
        ddMMMyyyyHmmss = 5,		// Shows the date in the 'dd-MMM-yyyy' format
        // Shows the rest of the date as 'HH:mm:ss' 
        ddMMyyyyHmmss = 6,		// Shows the date in the 'dd/MM/yyyy' format
        // Shows the rest of the date as 'HH:mm:ss' 
        yyyyMMdd = 7,			// Shows the date in the 'yyyy-MM-dd' format
        yyyyMMddHmmss = 8		// Shows the date in the 'yyyy-MM-dd' format
        // Shows the rest of the date as 'HH:mm:ss'
    }
}
