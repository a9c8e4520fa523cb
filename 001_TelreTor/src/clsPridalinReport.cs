using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.Security;

using System.Data.OleDb;

using System.Collections;
using TelreTor.PridalinControls;


namespace TelreTor
{
    public class clsPridalinReport
    {
        private string reportId;

        /// <summary>
        /// Variable div per gestire un solo bilancio
        /// </summary>
        public ArrayList collHeadSet;

        /// <summary>
        /// Variabili div per gestire piu os report in modo da gestire piu bilanci
        /// </summary>
        public ArrayList collHeader;
        public ArrayList collFooter;


        /// <summary>
        /// Group pagine
        /// </summary>
        public string GroupField1;
        public string GroupField2;
        public string GroupField3;
        public string GroupField4;

        public string GroupDescriptionField1;
        public string GroupDescriptionField2;
        public string GroupDescriptionField3;
        public string GroupDescriptionField4;


        public ArrayList GroupHeader1;
        public ArrayList GroupHeader2;
        public ArrayList GroupHeader3;
        public ArrayList GroupHeader4;

        public ArrayList GroupFooter1;
        public ArrayList GroupFooter2;
        public ArrayList GroupFooter3;
        public ArrayList GroupFooter4;

        public string ReportID
        {
            get
            {
                return reportId;
            }
            set
            {
                reportId = value;
            }
        }

        public string Caption;

        public DataTable tb;
        /// <summary>
        /// variabili di appoggio per pagine
        /// </summary>

        public DataTable dt;

    }
}
