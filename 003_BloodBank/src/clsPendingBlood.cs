/*
 * Finds donations in a date range whose unit number has no CB entry in Ap_CompStock, with their
 * blood group and collection date.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using TelreTor;

namespace BloodBank
{
/// <summary>
/// Summary description for clsPendingBlood
/// </summary>
public class clsPendingBlood
{
    public static DataTable getPendingBoodToComp(string code, DateTime fromDate, DateTime toDate)
    {
      
        // NOT IN yields no rows at all if the subquery returns any null unitno. The left joins
        // keep donations whose donor or group is missing, leaving the group columns null.
        string qry = "select Unitno,AP_BloodGroupMast.code as blcode,AP_BloodGroupMast.name as bloodgroup,donationdate as collDate,rqty from Ap_DonationDetails left outer join AP_DonarInfo on AP_DonarInfo.code=Ap_DonationDetails.donarcode left outer join AP_BloodGroupMast on AP_BloodGroupMast.code= AP_DonarInfo.bloodgroup  where unitno not in(select unitno from Ap_CompStock where tc='CB') and Ap_DonationDetails.donationdate>='" + Common.GetDateStartTime(fromDate) + "' and Ap_DonationDetails.donationdate<='" + Common.GetDateEndTime(toDate) + "'";
        return TableOperation.getTableByQuery(qry);
    }
}
}
