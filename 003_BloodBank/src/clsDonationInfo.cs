/*
 * Lists donations whose stock entry has type 'WB' and whose date falls in a range, one row per
 * donation, with donor, unit, quantity, acceptance flag and blood group.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using TelreTor;

namespace BloodBank
{
/// <summary>
///  clsDonationInfo to get donations by given fromdate and todate
/// </summary>
public class clsDonationInfo
{
    public static DataTable getAllDonations(DateTime fromdate, DateTime todate)
    {
        try
        {
            // Both bounds are inclusive, running from Common.GetDateStartTime(fromdate) to
            // Common.GetDateEndTime(todate). Filtering on Ap_CompStock.tc and donationdate drops
            // donors with no matching donation and stock row. The group comes from the donor
            // record, not from the stock's blgroup column, and dcode is the donation's own code.
            string qry = "select AP_DonarInfo.code,AP_DonarInfo.name as name,AP_DonarInfo.type,Ap_DonationDetails.donationdate, Ap_DonationDetails.rqty,Ap_DonationDetails.isaccepted,Ap_DonationDetails.unitno,Ap_CompStock.blgroup, AP_BloodGroupMast.name  +' ' + AP_BloodGroupMast.rhtype as bgroup,Ap_DonationDetails.code as dcode from AP_DonarInfo left outer join  Ap_DonationDetails on AP_DonarInfo.code= Ap_DonationDetails.donarcode left outer join Ap_CompStock  on Ap_DonationDetails.unitno = Ap_CompStock.unitno left outer join AP_BloodGroupMast on AP_DonarInfo.bloodgroup = AP_BloodGroupMast.code where Ap_CompStock.tc='WB' and  donationdate >= '" + Common.GetDateStartTime(fromdate) + "' and donationdate <= '" + Common.GetDateEndTime(todate) + "'";
            return TableOperation.getTableByQuery(qry);
            
        }
        catch (Exception ex)
        {
            // getTableByQuery already returns null when the query fails, so this catch only covers
            // errors raised while building the query text.
            return null;
        }
    }
}
}
