/*
 * Runs two lookups on the blood-test tables through TableOperation.getTableByQuery, each argument
 * first passed through clsQuery.escapeSql: the screening results of one donation code, and the
 * test master rows matched by exact name.
 */
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelreTor;
namespace BloodBank
{
    public class clsDonarScreening
    {
        public static DataTable getDonarScreeeing(string code)
        {
            // The left outer join keeps screening rows whose test code has no master entry, giving
            // them a null name.
            string str = "select Ap_DonarScreening.testcode,result,doneby,AP_BloodTestMast.name from  Ap_DonarScreening " +
                            "left outer join AP_BloodTestMast on AP_BloodTestMast.code = Ap_DonarScreening.testcode " +
                " where donationcode='" + clsQuery.escapeSql(code) + "'";

            return TableOperation.getTableByQuery(str);

        }

        public static DataTable getBloodTestValue(string code)
        {
            string str = "select * from AP_BloodTestMast where name = '" + clsQuery.escapeSql(code) + "'";
            return TableOperation.getTableByQuery(str);
        }
    }
}
