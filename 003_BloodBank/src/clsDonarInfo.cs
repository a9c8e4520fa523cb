/*
 * Three lookups that each take one code, bind it as @code with null treated as empty, and return
 * the rows from TableOperation.getTableByQuery, or null on failure.
 */
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace BloodBank
{
/// <summary>
/// Summary description for clsDonarInfo
/// </summary>
public class clsDonarInfo
{

    public static DataTable getDonationDetail(string code)
    {
        // Returns the blood group name of the donor behind a donation code, going from donation to
        // donor to group.
        string qry = "Select AP_BloodGroupMast.name as blgroup from AP_DonationDetails  left outer join AP_DonarInfo on AP_DonarInfo.Code=AP_DonationDetails.donarcode left outer join AP_BloodGroupMast on AP_BloodGroupMast.code= AP_DonarInfo.bloodgroup where  AP_DonationDetails.code=@code";
        return TableOperation.getTableByQuery(qry, new SqlParameter("@code", code ?? ""));
       
    }
    public static DataTable getDonarDetail(string code)
    {
        // Keyed by donor code; returns every donor column plus the group name as blgroup.
        string qry = "Select AP_BloodGroupMast.name as blgroup,AP_DonarInfo.* from AP_DonarInfo  left outer join AP_BloodGroupMast on AP_BloodGroupMast.code= AP_DonarInfo.bloodgroup where  AP_DonarInfo.code=@code";
        return TableOperation.getTableByQuery(qry, new SqlParameter("@code", code ?? ""));

    }
    public static DataTable getDonarDonationDetail(string code)
    {
        // Keyed by donation code. The WHERE on Ap_DonationDetails drops donors with no donation.
        // Columns both tables share, such as code, appear twice, and the adapter renames the
        // second copy with a numeric suffix, for example code1.
        string qry = "select Ap_Donarinfo.* , Ap_DonationDetails.* from Ap_Donarinfo left outer join Ap_DonationDetails on Ap_Donarinfo.code = Ap_DonationDetails.donarcode  where Ap_DonationDetails.code =@code";
        return TableOperation.getTableByQuery(qry, new SqlParameter("@code", code ?? ""));
    }


}
}
