/*
 * Builds report queries over the service contracts of type AMC and returns their rows as
 * DataTables. Most public methods pass GetAMCList a filter made by joining small helpers, each of
 * which starts with " AND ", so they can be chained in any order after the contract-type test.
 * Date bounds are whole days: a from-date counts from its start time and a to-date runs to its end
 * time. GetAMCRegister and GetDistinctVendor build their own statements.
 */
using System;
using System.Data.Common;
using System.Data;
using TelreTor;

namespace FixedAssetsMgmtClasses
{
    /// <summary>
    /// Lists of the annual maintenance contracts (contracts of type AMC in ERP_FA_AMCS, which
    /// clsServiceContract saves).
    /// An AMC has expired when its EndDate lies before today; it is due when it is still running
    /// (EndDate today or later) and its EndDate falls within the period asked for, so it must be
    /// renewed in that period.
    /// </summary>
    public class clsAMC
    {
        /// <summary>
        /// where must be empty or start with " AND ", because it goes straight after the
        /// SerContractTyp test and before the ORDER BY on EndDate.
        /// </summary>
        private static DataTable GetAMCList(DbConnection conn, DbTransaction trans, string where)
        {
            string SqlStmt;
            SqlStmt = "Select ERP_FA_AMCS.Code,ERP_FA_AMCS.FACODE,ERP_FA_FixedAssets.Description," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.IDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as CDate,ERP_FA_AMCS.Vendor,ERP_Vendor.Name as VendorName,ERP_FA_AMCS.VRefNo as VendorInvoiceNo," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.StartDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as ServiceStart," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.EndDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as ServiceEnd,ERP_FA_AMCS.Remarks from ((ERP_FA_AMCS left outer join " +
                        " ERP_FA_FixedAssets on ERP_FA_FixedAssets.Code=ERP_FA_AMCS.FACODE) left outer join " +
                        "ERP_Vendor on ERP_Vendor.Code=ERP_FA_AMCS.Vendor) WHERE ERP_FA_AMCS.SerContractTyp=" +
                        Common.MyCStr((int)SERVICECONTRACTTYPE.AMC) + where + " order by ERP_FA_AMCS.EndDate";
            return Common.GetTable(SqlStmt, clsTableName.AMC, conn, trans);
        }

        /// <summary>
        /// Keeps contracts that lie wholly inside the period. For 1–30 April, a contract running
        /// 5–25 April is kept, but one running 25 March–10 April is dropped because it starts too
        /// early.
        /// </summary>
        private static string InPeriod(DateTime dtfromdate, DateTime dtToDate)
        {
            return " AND ERP_FA_AMCS.startdate >= " + Common.GetDateString(Common.GetDateStartTime(dtfromdate)) +
                   " AND ERP_FA_AMCS.enddate <= " + Common.GetDateString(Common.GetDateEndTime(dtToDate));
        }

        /// <summary>
        /// Tests only the end date, so for 1–30 April a contract running 1 January–15 April is
        /// kept.
        /// </summary>
        private static string EndsInPeriod(DateTime dtfromdate, DateTime dtToDate)
        {
            return " AND ERP_FA_AMCS.enddate >= " + Common.GetDateString(Common.GetDateStartTime(dtfromdate)) +
                   " AND ERP_FA_AMCS.enddate <= " + Common.GetDateString(Common.GetDateEndTime(dtToDate));
        }

        /// <summary>
        /// Compares against the vendor column, which the list joins to ERP_Vendor.Code, so the
        /// argument must be a vendor code even though the parameter is called vendorname. A null
        /// becomes an empty string, which matches only contracts with an empty vendor.
        /// </summary>
        private static string OfVendor(string vendorname)
        {
            return " AND ERP_FA_AMCS.vendor='" + clsCommon.EscapeSql(vendorname ?? "") + "'";
        }

        /// <summary>
        /// Compares with the start of today, so a contract whose end date is today still counts as
        /// running.
        /// </summary>
        private static string Expired()
        {
            return " AND ERP_FA_AMCS.enddate < " + Common.GetDateString(Common.GetDateStartTime(DateTime.Now));
        }

        public static DataTable GetAMC(DbConnection conn, DbTransaction trans)
        {
            return GetAMCList(conn, trans, "");
        }

        public static DataTable GetAMCWithSelectedDate(DbConnection conn, DbTransaction trans, DateTime dtfromdate, DateTime dtToDate)
        {
            return GetAMCList(conn, trans, InPeriod(dtfromdate, dtToDate));
        }

        public static DataTable GetAMCWithSelectedVendor(DbConnection conn, DbTransaction trans, string vendorname)
        {
            return GetAMCList(conn, trans, OfVendor(vendorname));
        }

        public static DataTable GetAMCWithDateAndSelectedVendor(DbConnection conn, DbTransaction trans, DateTime dtfromdate, DateTime dtToDate, string vendorname)
        {
            return GetAMCList(conn, trans, InPeriod(dtfromdate, dtToDate) + OfVendor(vendorname));
        }

        /// <summary>
        /// Because both the period bound and the before-today bound apply, a period that reaches
        /// past today only returns contracts that ended before today.
        /// </summary>
        public static DataTable GetExpiredAMCWithSelectedDate(DbConnection conn, DbTransaction trans, DateTime dtfromdate, DateTime dtToDate)
        {
            return GetAMCList(conn, trans, EndsInPeriod(dtfromdate, dtToDate) + Expired());
        }

        public static DataTable GetExpiredAMCWithSelectedVendor(DbConnection conn, DbTransaction trans, string vendorname)
        {
            return GetAMCList(conn, trans, OfVendor(vendorname) + Expired());
        }

        public static DataTable GetExpiredAMCWithDateAndSelectedVendor(DbConnection conn, DbTransaction trans, DateTime dtfromdate, DateTime dtToDate, string vendorname)
        {
            return GetAMCList(conn, trans, EndsInPeriod(dtfromdate, dtToDate) + OfVendor(vendorname) + Expired());
        }

        /// <summary>
        /// Due means the end date falls in the period and is today or later. If today is 10 April
        /// and the period is 1–30 April, a contract ending 5 April is left out as expired and one
        /// ending 20 April is included.
        /// </summary>
        public static DataTable GetAMCdue(DbConnection conn, DbTransaction trans, DateTime dtfromdate, DateTime dtToDate)
        {
            return GetAMCList(conn, trans, EndsInPeriod(dtfromdate, dtToDate) +
                              " AND ERP_FA_AMCS.enddate >= " + Common.GetDateString(Common.GetDateStartTime(DateTime.Now)));
        }

        /// <summary>
        /// The AMCs entered between from and to, with the asset's item and location; query adds
        /// further conditions, as in clsComplaints.GetComplaintsRegister.
        /// </summary>
        public static DataTable GetAMCRegister(DbConnection conn, DbTransaction trans, string query, DateTime from, DateTime to)
        {
            // The register filters on idate, the entry date, not on the service dates. Its Status
            // uses the same rule as Expired. query is appended after a single space, so it must
            // begin with a connective such as "and". Unlike GetAMCList, this statement has no
            // ORDER BY.
            string strSQL = @"select facode, icode ,ERP_Store_ItemMaster.name as ItemName, currloccode, locname, vendor,ERP_Vendor.name as VendorName,"
                          + Common.GetDBDateStringInFormat("idate ", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) + " as idate,"
                          + Common.GetDBDateStringInFormat("startdate ", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) + " as startdate,"
                          + Common.GetDBDateStringInFormat("enddate ", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) + " as enddate, ERP_FA_AMCS.remarks,"
                          + " case when enddate < " + Common.GetDateString(Common.GetDateStartTime(DateTime.Now)) + " then 'Expired' else 'Running' end Status"
                          + @" from ERP_FA_AMCS left outer join ERP_FA_FixedAssets
                               on ERP_FA_FixedAssets.code = ERP_FA_AMCS.facode
                               left outer join ERP_FA_LocationMasterNew on ERP_FA_FixedAssets.currloccode = ERP_FA_LocationMasterNew.acode
                               left outer join ERP_Store_ItemMaster on icode = ERP_Store_ItemMaster.code
                               left outer join ERP_Vendor on vendor = ERP_Vendor.code
                               where SerContractTyp=" + Common.MyCStr((int)SERVICECONTRACTTYPE.AMC)
                          + " and idate between " + Common.GetDateString(Common.GetDateStartTime(from))
                          + " and " + Common.GetDateString(Common.GetDateEndTime(to)) + " " + query;
            return Common.GetTable(strSQL, clsTableName.AMC, conn, trans);
        }

        /// <summary>
        /// Vendors come from every contract in ERP_FA_AMCS, not only AMCs, because SerContractTyp
        /// is not tested here. The inner join leaves out vendor codes that have no row in
        /// ERP_Vendor.
        /// </summary>
        public static DataTable GetDistinctVendor(DbConnection conn, DbTransaction trans)
        {
            string strSQL = @"select distinct ERP_FA_AMCS.Vendor as Code, ERP_Vendor.Name from ERP_FA_AMCS
                              inner join ERP_Vendor on ERP_Vendor.Code = ERP_FA_AMCS.Vendor order by ERP_Vendor.Name";
            return Common.GetTable(strSQL, clsTableName.AMC, conn, trans);
        }
    }
}
