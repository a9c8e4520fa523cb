/*
 * Lists component-stock transactions of type CB with ri = 1 and an idate from
 * Common.GetDateStartTime(fromdate) up to, but excluding, Common.GetDateEndTime(todate), adding
 * the unit number and the blood group name joined with its rh type as bname.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using TelreTor;

namespace BloodBank
{
/// <summary>
/// Summary description for clsBreakComponents
/// </summary>
public class clsBreakComponent
{

    public static DataTable getBreakComponents(DateTime fromdate, DateTime todate)
    {
        // Filtering on Ap_CompStock.tc drops transactions whose stock join found nothing, so that
        // join acts as an inner one. The group join stays optional, and a null name or rhtype
        // makes bname null.
        string qry = "select Ap_CompStock.unitno,Ap_CompStockTr.code,Ap_CompStockTr.compname,Ap_CompStock.blgroup,AP_BloodGroupMast.name + ' ' + AP_BloodGroupMast.rhtype as bname ,Ap_CompStockTr.idate,Ap_CompStockTr.expirydate,Ap_CompStockTr.qty,Ap_CompStock.tc from Ap_CompStockTr left outer join Ap_CompStock on Ap_CompStockTr.stockcode = Ap_CompStock.code left outer join AP_BloodGroupMast on Ap_CompStock.blgroup= AP_BloodGroupMast.code where Ap_CompStock.tc = 'CB' and Ap_CompStockTr.ri=1and Ap_CompStockTr.idate >= '" + Common.GetDateStartTime(fromdate) + "' and Ap_CompStockTr.idate < '" + Common.GetDateEndTime(todate) + "'";
        return TableOperation.getTableByQuery(qry);
    }
}
}
