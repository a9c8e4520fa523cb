/*
 * Maps one row of ERP_FA_Complaints onto a mutable object and provides static queries that return
 * complaint listings as DataTables. FillData loads an instance by code, callers edit the
 * properties, and SaveData writes them back, deriving a code from the highest CPL0 code first when
 * Code is empty. The isNew flag, not the presence of a code, decides between insert and update.
 * GetComplaintsForAsset and GetComplaintsRegister join asset, vendor or location tables and format
 * dates through Common.GetDBDateStringInFormat. The other GetComplaints readers return a fixed set
 * of display-named columns, with the issue date turned into text by CONVERT style 106.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using TelreTor;

namespace FixedAssetsMgmtClasses
{
	public class clsComplaints
	{
		private string mCode;
		private string mFACode;
		private System.DateTime mCDate;
		private string mVendor;
		private string mComplaintBy;
		private string mReceiveBy;
		private string mComplaintNo;
		/// <summary>
		/// Nullable because ExpResolveDate has no not-null clause. FillData sets it to null when
		/// the column holds DBNull, and SaveData writes it out as it stands.
		/// </summary>
		private Nullable<DateTime> mExpectedResolutionDate;
		private string mRemarks;

		public string Code
		{
			get { return mCode;}
			set { mCode = value; }
		}
		public string FACode
		{
			get { return mFACode;}
			set { mFACode = value; }
		}
		public System.DateTime CDate
		{
			get { return mCDate;}
			set { mCDate = value; }
		}
		public string Vendor
		{
			get { return mVendor;}
			set { mVendor = value; }
		}
		public string ComplaintBy
		{
			get { return mComplaintBy;}
			set { mComplaintBy = value; }
		}
		public string ReceiveBy
		{
			get { return mReceiveBy;}
			set { mReceiveBy = value; }
		}
		public string ComplaintNo
		{
			get { return mComplaintNo;}
			set { mComplaintNo = value; }
		}
		public Nullable<DateTime> ExpectedResolutionDate
		{
			get { return mExpectedResolutionDate;}
			set { mExpectedResolutionDate = value; }
		}
		public string Remarks
		{
			get { return mRemarks;}
			set { mRemarks = value; }
		}
		/// <summary>
		/// Copies the first row with the given code into the properties, translating column names
		/// such as ComplaintsBy and ReceivingUser to ComplaintBy and ReceiveBy. When no row
		/// matches, nothing is assigned, so an instance reused for a missing code keeps the values
		/// from its earlier load.
		/// </summary>
		public void FillData(string pCode, DbConnection conn, DbTransaction trans)
		{
			string strSQL = "Select * from ERP_FA_Complaints where Code='" + clsCommon.EscapeSql(pCode) + "'";
			DataTable ldt = Common.GetTable(strSQL, clsTableName.Complaints,conn,trans);
			if (ldt != null && ldt.Rows.Count > 0)
            {
                Code = Common.MyCStr(ldt.Rows[0]["Code"]);
                ComplaintBy = Common.MyCStr(ldt.Rows[0]["ComplaintsBy"]);
                ReceiveBy = Common.MyCStr(ldt.Rows[0]["ReceivingUser"]);
                ComplaintNo = Common.MyCStr(ldt.Rows[0]["ComplaintNo"]);
                Remarks = Common.MyCStr(ldt.Rows[0]["Remarks"]);
                FACode = Common.MyCStr(ldt.Rows[0]["FACode"]);
                Vendor = Common.MyCStr(ldt.Rows[0]["vendor"]);
                CDate = Common.MyCDate(ldt.Rows[0]["IDate"]);
                // DBNull is checked before MyCDate is called, so a missing date is kept as null
                // rather than passed to MyCDate.
                if (ldt.Rows[0]["ExpResolveDate"] == DBNull.Value)
                {
                    ExpectedResolutionDate = null;
                }
                else
                {
                    ExpectedResolutionDate = Common.MyCDate(ldt.Rows[0]["ExpResolveDate"]);
                }
            }
        }
        /// <summary>
        /// Returns every complaint whose FACode equals AssetCode, adding the asset description and
        /// vendor name through left outer joins. A complaint whose asset or vendor row is missing
        /// still appears, with nulls in those columns. CDate and ExpectedTill come back as
        /// formatted strings, not DateTime values.
        /// </summary>
        public static DataTable GetComplaintsForAsset(string AssetCode, DbConnection conn, DbTransaction trans)
        {
            string strSQL = @"Select ERP_FA_Complaints.Code,ERP_FA_Complaints.FACODE,ERP_FA_FixedAssets.Description,"
                            + Common.GetDBDateStringInFormat("ERP_FA_Complaints.IDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) + @" as CDate,ERP_FA_Complaints.Vendor,ERP_Vendor.Name as VendorName,ERP_FA_Complaints.ComplaintsBy,ERP_FA_Complaints.ReceivingUser,ERP_FA_Complaints.ComplaintNo,"
                            + Common.GetDBDateStringInFormat("ERP_FA_Complaints.ExpResolveDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) + @" as ExpectedTill,ERP_FA_Complaints.Remarks
                            from ((ERP_FA_Complaints left outer join  ERP_FA_FixedAssets on ERP_FA_FixedAssets.Code=ERP_FA_Complaints.FACODE)
                            left outer join ERP_Vendor on ERP_Vendor.Code=ERP_FA_Complaints.Vendor)
                            where FACode='" + clsCommon.EscapeSql(AssetCode) + "'";
            return Common.GetTable(strSQL, clsTableName.Complaints, conn, trans);
        }
        /// <summary>
        /// When Code is empty, it reads the highest code matching 'CPL0%' and seeds "CPL000000" if
        /// there is none. It then passes that value through Common.incval and stores the result in
        /// Code, so the caller can read the new code after saving. The method returns true once the
        /// UpdateTable call completes; that call's own result is not inspected.
        /// </summary>
        public bool SaveData(bool isNew, DbConnection conn, DbTransaction trans)
        {
            if (Common.MyLen(Code) == 0)
            {
                string strSQL = "Select Max(Code) as NewCode from ERP_FA_Complaints where Code like 'CPL0%'";
                DataTable ldt = Common.GetTable(strSQL, clsTableName.Complaints, conn, trans);
                // Rows[0] always exists here because the Max query without GROUP BY yields one row
                // even when no code matches.
                Code = Common.MyCStr(ldt.Rows[0]["NewCode"]);
                if (Common.MyLen(Code) == 0)
                {
                    Code = "CPL000000";
                }
                Code = Common.incval(Code);
            }
            ColumnDataCollection cols = new ColumnDataCollection();
            cols.Add("FACODE", FACode);
            cols.Add("IDATE", CDate);
            // Each MyLen check turns an empty string into null, so optional text columns are
            // stored as NULL rather than ''.
            cols.Add("Vendor", (Common.MyLen(Vendor) > 0) ? Vendor : null);
            cols.Add("ComplaintsBy", (Common.MyLen(ComplaintBy) > 0) ? ComplaintBy : null);
            cols.Add("ReceivingUser", (Common.MyLen(ReceiveBy) > 0) ? ReceiveBy : null);
            cols.Add("ComplaintNo", (Common.MyLen(ComplaintNo) > 0) ? ComplaintNo : null);
            cols.Add("ExpResolveDate", ExpectedResolutionDate);
            cols.Add("Remarks", (Common.MyLen(Remarks) > 0) ? Remarks : null);
            // CODE is added to the column list only for an insert. An update uses Code only in its
            // where clause, so SaveData never changes an existing record's key.
            if (isNew)
            {
                cols.Add("CODE", Code);
                Common.UpdateTable(clsTableName.Complaints, cols, PridalinUpdateTableType.Insert, "", conn, trans);
            }
            else
            {
                Common.UpdateTable(clsTableName.Complaints, cols, PridalinUpdateTableType.Update, "CODE='" + clsCommon.EscapeSql(Code) + "'", conn, trans);
            }
            return true;
        }
        /// <summary>
        /// Returns all complaints with no filter, using bracketed display-style aliases. ISSUE DATE
        /// is text from CONVERT style 106, while EXPIRING RESOLVE DATE stays a raw date value.
        /// VENDOR holds the stored vendor code, not a name.
        /// </summary>
        public static DataTable GetComplaints(DbConnection conn, DbTransaction trans)
        {
            string strSQL = @"SELECT
                               CONVERT(VARCHAR(20),ERP_FA_Complaints.idate,106) AS [ISSUE DATE],ERP_FA_Complaints.complaintno AS [COMPLAINT NO],ERP_FA_Complaints.complaintsby AS [COMPLAINT BY],
                               ERP_FA_Complaints.vendor AS [VENDOR],ERP_FA_Complaints.expresolvedate AS [EXPIRING RESOLVE DATE],ERP_FA_Complaints.remarks AS [REMARKS]
                               FROM ERP_FA_Complaints";
            return Common.GetTable(strSQL, clsTableName.Complaints, conn, trans);
        }

        /// <summary>
        /// Keeps complaints whose idate falls between the start of from's day and the end of to's
        /// day, and joins in asset, location, item and contact names. query is appended verbatim
        /// after that condition, so it must begin with something such as AND or ORDER BY to
        /// continue the statement. Status is 'Completed' when expresolvedate is on or before the
        /// end of to; otherwise it is 'Pending', which includes a null expresolvedate because a
        /// comparison with null is not true.
        /// </summary>
        public static DataTable GetComplaintsRegister(DbConnection conn, DbTransaction trans, string query, DateTime from, DateTime to)
        {
            string strSQL = @"select facode, icode ,ERP_Store_ItemMaster.name as ItemName, currloccode, locname, vendor,ERP_commoncontacts.name as VendorName,"
                          + Common.GetDBDateStringInFormat("idate ", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) + " as idate, remarks,"
                          + Common.GetDBDateStringInFormat("expresolvedate ", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) + " as completedate, "
                          + " case when expresolvedate <= " + Common.GetDateString(Common.GetDateEndTime(to)) + " then 'Completed'  else 'Pending' end Status"
                          + @" from ERP_FA_Complaints left outer join ERP_FA_FixedAssets  
                               on ERP_FA_FixedAssets.code = ERP_FA_Complaints.facode
                               left outer join ERP_FA_LocationMasterNew on ERP_FA_FixedAssets.currloccode = ERP_FA_LocationMasterNew.acode
                               left outer join ERP_Store_ItemMaster on icode = ERP_Store_ItemMaster.code
                               left outer join ERP_commoncontacts on vendor = ERP_commoncontacts.code
                               where idate between " + Common.GetDateString(Common.GetDateStartTime(from)) +
                           @" and " + Common.GetDateString(Common.GetDateEndTime(to)) + @" " + query;
            return Common.GetTable(strSQL, clsTableName.Complaints, conn, trans);
        }

        /// <summary>
        /// Widens both bounds to whole days, then keeps complaints issued on or after the start
        /// whose expresolvedate is on or before the end. The two bounds test different columns, and
        /// rows with a null expresolvedate drop out because a comparison with null is not true.
        /// </summary>
        public static DataTable GetComplaintsWithSelectedDate(DbConnection conn, DbTransaction trans, DateTime dtfromdate, DateTime dtToDate)
        {
            dtToDate = Common.GetDateEndTime(dtToDate);
            dtfromdate = Common.GetDateStartTime(dtfromdate);
            string strSQL = @"SELECT
                               CONVERT(VARCHAR(20),ERP_FA_Complaints.idate,106) AS [ISSUE DATE],ERP_FA_Complaints.complaintno AS [COMPLAINT NO],ERP_FA_Complaints.complaintsby AS [COMPLAINT BY],
                               ERP_FA_Complaints.vendor AS [VENDOR],ERP_FA_Complaints.expresolvedate AS [EXPIRING RESOLVE DATE],ERP_FA_Complaints.remarks AS [REMARKS]
                               FROM ERP_FA_Complaints WHERE ERP_FA_Complaints.idate >= " + Common.GetDateString(dtfromdate) +
                               " AND ERP_FA_Complaints.expresolvedate <= " + Common.GetDateString(dtToDate) + " ";
            return Common.GetTable(strSQL, clsTableName.Complaints, conn, trans);
        }
        /// <summary>
        /// Matches the vendor column exactly. That column holds the code joined to ERP_Vendor.Code
        /// elsewhere, so vendorname must be a vendor code, not a display name.
        /// </summary>
        public static DataTable GetComplaintsWithSelectedVendor(DbConnection conn, DbTransaction trans, string vendorname)
        {
            string strSQL = @"SELECT
                               CONVERT(VARCHAR(20),ERP_FA_Complaints.idate,106) AS [ISSUE DATE],ERP_FA_Complaints.complaintno AS [COMPLAINT NO],ERP_FA_Complaints.complaintsby AS [COMPLAINT BY],
                               ERP_FA_Complaints.vendor AS [VENDOR],ERP_FA_Complaints.expresolvedate AS [EXPIRING RESOLVE DATE],ERP_FA_Complaints.remarks AS [REMARKS]
                               FROM ERP_FA_Complaints WHERE ERP_FA_Complaints.vendor='" + clsCommon.EscapeSql(vendorname) + "'";
            return Common.GetTable(strSQL, clsTableName.Complaints, conn, trans);
        }

        /// <summary>
        /// Applies the same whole-day issue-date and expresolvedate bounds as
        /// GetComplaintsWithSelectedDate, together with an exact match on the vendor code.
        /// </summary>
        public static DataTable GetComplaintsWithDateAndSelectedVendor(DbConnection conn, DbTransaction trans, DateTime dtfromdate, DateTime dtToDate, string vendorname)
        {
            dtToDate = Common.GetDateEndTime(dtToDate);
            dtfromdate = Common.GetDateStartTime(dtfromdate);
            string strSQL = @"SELECT
                               CONVERT(VARCHAR(20),ERP_FA_Complaints.idate,106) AS [ISSUE DATE],ERP_FA_Complaints.complaintno AS [COMPLAINT NO],ERP_FA_Complaints.complaintsby AS [COMPLAINT BY],
                               ERP_FA_Complaints.vendor AS [VENDOR],ERP_FA_Complaints.expresolvedate AS [EXPIRING RESOLVE DATE],ERP_FA_Complaints.remarks AS [REMARKS]
                               FROM ERP_FA_Complaints WHERE ERP_FA_Complaints.idate >= " + Common.GetDateString(dtfromdate) +
                               " AND ERP_FA_Complaints.expresolvedate <= " + Common.GetDateString(dtToDate) +
                               " AND ERP_FA_Complaints.vendor='" + clsCommon.EscapeSql(vendorname) + "'";
            return Common.GetTable(strSQL, clsTableName.Complaints, conn, trans);
        }
    }
}
