/*
 * Data classes for fixed-asset usage entries and service contracts, each with a save method that
 * writes one row inside a caller-supplied connection and transaction, plus static report queries
 * built as SQL text. clsUserTR writes FA_UserTR rows and reads a usage report that joins assets,
 * locations, bills and patient data. clsServiceContract loads, saves and lists ERP_FA_AMCS rows.
 * When Code is empty, each SaveData derives a new code from the current maximum before writing.
 * The listing queries share one select list that turns the stored contract type number into a text
 * label, and differ only in their WHERE clause.
 */
using System;
using System.Data.Common;
using System.Data;
using TelreTor;

namespace FixedAssetsMgmtClasses
{
    /// <summary>
    /// Holds one usage entry tying an asset (Facode) to a PatNo and user over a FromTime–ToTime
    /// span, and saves it to FA_UserTR; the class also has static readers for the usage report and
    /// the ERP_type value.
    /// </summary>
    public class clsUserTR
    {
        private string _Code;
        private string _FACode;
        private string _PatNo;
        private DateTime _FromTime;
        private DateTime _ToTime;
        private string _UserName;
        private string _Remarks;

        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        /// <summary>
        /// Exposes _FACode under the spelling Facode, which differs from FACode on
        /// clsServiceContract.
        /// </summary>
        public string Facode
        {
            get { return _FACode; }
            set { _FACode = value; }
        }

        public string PatNo
        {
            get { return _PatNo; }
            set { _PatNo = value; }
        }

        public DateTime FromTime
        {
            get { return _FromTime; }
            set { _FromTime = value; }
        }

        public DateTime ToTime
        {
            get { return _ToTime; }
            set { _ToTime = value; }
        }

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }

        /// <summary>
        /// Writes this entry into FA_UserTR through Common.UpdateTable, inserting when isNew is
        /// true and otherwise updating the row whose Code equals this object's Code; conn and trans
        /// are passed to every query so the code lookup and the write run in the caller's
        /// transaction, and the method returns true on every path that reaches the end.
        /// </summary>
        public bool SaveData(bool isNew,DbConnection conn,DbTransaction trans)
        {

            // An empty Code means no code was assigned yet, so one is generated here before the
            // column list is built and Code keeps the new value for the caller.
            if (Common.MyLen(Code) == 0)
            {
                DataTable tbltemp;
                string sqlstmt;
                // Only codes starting with UT0 are considered, so the maximum is taken within that
                // single prefix pattern; an aggregate query returns one row even on an empty
                // table, which is why Rows[0] is read without a count check.
                sqlstmt = "Select Max(Code) as NewCode from FA_UserTR where code like 'UT0%'";
                tbltemp = Common.GetTable(sqlstmt, "FA_UserTR", conn, trans);
                Code = Common.MyCStr(tbltemp.Rows[0]["NewCode"]);
                // No matching rows gives a NULL maximum and so an empty Code; the eight-character
                // seed UT000000 also matches the UT0 pattern, and it is passed to Common.incval
                // like any found maximum.
                if (Common.MyLen(Code) == 0)
                {
                    Code = "UT000000";
                }
                Code = Common.incval(Code);
            }
            ColumnDataCollection cdc = new ColumnDataCollection();
            // Empty text values are stored as null rather than as empty strings; the two times are
            // written as they are, with no such check.
            cdc.Add("facode", Common.MyLen(Facode) > 0 ? Facode : null);
            cdc.Add("patno", Common.MyLen(PatNo) > 0 ? PatNo : null);
            cdc.Add("fromDateTime", FromTime);
            cdc.Add("toDateTime", ToTime);
            cdc.Add("username", Common.MyLen(UserName) > 0 ? UserName : null);
            cdc.Add("remarks", Common.MyLen(Remarks) > 0 ? Remarks : null);
            if (isNew)
            {
                // Code is added to the columns only for an insert; an update leaves the key column
                // untouched and uses it only in the WHERE text.
                cdc.Add("Code", Code);
                Common.UpdateTable("FA_UserTR", cdc, PridalinUpdateTableType.Insert, "", conn, trans);
            }
            else
            {
                // Single quotes are doubled before the code is placed in the WHERE text, so a code
                // such as O'X becomes 'O''X' and still matches its row; a null Code becomes an
                // empty string literal.
                Common.UpdateTable("FA_UserTR", cdc, PridalinUpdateTableType.Update, " Code = '" + (Code ?? "").Replace("'", "''") + "'", conn, trans);

            }
            return true;
        }

        /// <summary>
        /// Returns usage rows whose fromdatetime is on or after the start of from and whose
        /// todatetime is on or before the end of to, so an entry that only partly overlaps the
        /// range is left out; the times come back as text formatted by GetDBDateStringInFormat.
        /// </summary>
        public static DataTable GetUsageReport(string query, DateTime from, DateTime to,DbConnection conn,DbTransaction trans)
        {
            string sstr;
            // Left outer joins keep a usage row even when no asset, location, bill or patient
            // matches, leaving those columns null; a usage row appears once for each bills row
            // that shares its patno.
            sstr = "select FA_UserTR.code,facode,description ," + 
                "icode,currloccode,locname,FA_UserTR.patno,patient.name ,FA_UserTR.username," +
                 Common.GetDBDateStringInFormat("FA_UserTR.fromdatetime", Common.PRIDALINWebDateFormat.PRIDALINShowDateTime) +
                 " as fromdate , " +
                 Common.GetDBDateStringInFormat("FA_UserTR.todatetime", Common.PRIDALINWebDateFormat.PRIDALINShowDateTime) +
                 " as todate from FA_UserTR left outer join ERP_FA_FixedAssets on FA_UserTR.facode = ERP_FA_FixedAssets.code " +
                 "left outer join ERP_FA_LocationMasterNew on ERP_FA_FixedAssets.currloccode = ERP_FA_LocationMasterNew.acode " +
                 "left outer join bills on FA_UserTR.patno=bills.patno " +
                 "left outer join patient on bills.pcode = patient.code where fromdatetime >= '" + Common.GetDateStartTime(from).ToString("dd/MMM/yyyy HH:mm") + "'";
            // query is appended after the closing quote of the date filter with nothing between,
            // so it must be empty or begin with a space and a conjunction such as " and
            // username='x'".
            sstr = sstr + " and todatetime <= '" + Common.GetDateEndTime(to).ToString("dd/MMM/yyyy HH:mm") + "' " + query;
            return Common.GetTable(sstr, "FA_UserTR", conn, trans);

        }

        /// <summary>
        /// Reads the first column of the first row of ERP_type and returns it through
        /// Common.MycInt; an empty table leaves the initial 0, and any rows after the first are
        /// ignored.
        /// </summary>
        public static int GetERP_Type(DbConnection conn, DbTransaction trans)
        {
            string SqlStmt = "Select ERPTYPE from ERP_type";
            int ERPType = 0;
            DataTable tbltemp = Common.GetTable(SqlStmt, "ERP_type", conn, trans );
            if (tbltemp.Rows.Count > 0)
            {
                ERPType = Common.MycInt(tbltemp.Rows[0][0]);
            }
            return ERPType;
        }

    }

    /// <summary>
    /// Holds one service contract for an asset, loaded from and saved to ERP_FA_AMCS, with static
    /// queries that list contracts for one asset, for all assets, or filtered by date range and
    /// vendor.
    /// </summary>
    public class clsServiceContract
    {
        private string _Code;
        private string _FACode;
        private DateTime _CDate;
        private SERVICECONTRACTTYPE _ContractType;
        private DateTime _StartDate;
        private DateTime _EndDate;
        private string _Vendor;
        private string _VendorRefNo;
        /// <summary>
        /// Nullable because the VDate column can hold NULL; FillData maps a database null to null
        /// here and SaveData passes that null back on write.
        /// </summary>
        private DateTime? _VendorInvoiceDate;
        private string _Remarks;

        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        public string FACode
        {
            get { return _FACode; }
            set { _FACode = value; }
        }

        public DateTime CDate
        {
            get { return _CDate; }
            set { _CDate = value; }
        }

        public SERVICECONTRACTTYPE ContractType
        {
            get { return _ContractType; }
            set { _ContractType = value; }
        }

        public DateTime StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }

        public DateTime EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }

        public string Vendor
        {
            get { return _Vendor; }
            set { _Vendor = value; }
        }

        public string VendorRefNo
        {
            get { return _VendorRefNo; }
            set { _VendorRefNo = value; }
        }

        public DateTime? VendorInvoiceDate
        {
            get { return _VendorInvoiceDate; }
            set { _VendorInvoiceDate = value; }
        }

        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }

        /// <summary>
        /// Copies the ERP_FA_AMCS row whose Code equals pCode into this object's properties; a null
        /// pCode is searched as an empty code, and when no row is found every property keeps its
        /// previous value.
        /// </summary>
        public void FillData(string pCode, DbConnection conn, DbTransaction trans)
        {
            string sqlstmt = "Select * from ERP_FA_AMCS where Code='" + (pCode ?? "").Replace("'", "''") + "'";
            DataTable tbltemp = Common.GetTable(sqlstmt,"ERP_FA_AMCS", conn, trans);
            if (tbltemp != null && tbltemp.Rows.Count > 0)
            {
                this.Code = Common.MyCStr(tbltemp.Rows[0]["Code"]);
                this.VendorRefNo = Common.MyCStr(tbltemp.Rows[0]["VRefNo"]);
                this.Remarks = Common.MyCStr(tbltemp.Rows[0]["Remarks"]);
                this.FACode = Common.MyCStr(tbltemp.Rows[0]["FACode"]);
                this.Vendor = Common.MyCStr(tbltemp.Rows[0]["vendor"]);
                // The stored IDate column feeds CDate, matching the IDATE column that SaveData
                // writes.
                this.CDate = Common.MyCDate(tbltemp.Rows[0]["IDate"]);
                this.StartDate = Common.MyCDate(tbltemp.Rows[0]["StartDate"]);
                this.EndDate = Common.MyCDate(tbltemp.Rows[0]["EndDate"]);
                // The DBNull check comes before conversion so a missing invoice date stays null
                // instead of being turned into a date.
                if (tbltemp.Rows[0]["VDate"] == DBNull.Value)
                {
                    this.VendorInvoiceDate = null;
                }
                else
                {
                    this.VendorInvoiceDate = Common.MyCDate(tbltemp.Rows[0]["VDate"]);
                }
                // The stored type is read as a number through Common.MyCDbl and cast to the enum,
                // so it must hold one of the SERVICECONTRACTTYPE values for the property to name a
                // member.
                this.ContractType = (SERVICECONTRACTTYPE)Common.MyCDbl(tbltemp.Rows[0]["SerContractTyp"]);
            }

        }

        /// <summary>
        /// Lists contracts whose FACode equals AssetCode, with asset description and vendor name
        /// joined in and all four dates returned as display text; the select list is the same one
        /// used by the other listing methods.
        /// </summary>
        public static DataTable GetContractForAsset(string AssetCode, DbConnection conn, DbTransaction trans)
        {
            string SqlStmt;
            // The nested iifcond builds a conditional expression: a SerContractTyp equal to the
            // AMC enum number gives 'AMC', one equal to WARRANTY gives 'Warranty', and any other
            // value gives 'Others'.
            SqlStmt = "Select ERP_FA_AMCS.Code,ERP_FA_AMCS.FACODE,ERP_FA_FixedAssets.Description," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.IDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as CDate," +
                        Common.iifcond("SerContractTyp=" + Common.MyCStr((int)SERVICECONTRACTTYPE.AMC),"'AMC'",
                                       Common.iifcond("SerContractTyp=" + Common.MyCStr((int)SERVICECONTRACTTYPE.WARRANTY),"'Warranty'", "'Others'")) +
                        " as ContractType,ERP_FA_AMCS.Vendor,ERP_Vendor.Name as VendorName,ERP_FA_AMCS.VRefNo as VendorInvoiceNo," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.VDate ",Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as InvoiceDate," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.StartDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as ServiceStart," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.EndDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as ServiceEnd,ERP_FA_AMCS.Remarks from ((ERP_FA_AMCS left outer join " +
                        " ERP_FA_FixedAssets on ERP_FA_FixedAssets.Code=ERP_FA_AMCS.FACODE) left outer join " +
                        "ERP_Vendor on ERP_Vendor.Code=ERP_FA_AMCS.Vendor) where FACode='" + (AssetCode ?? "").Replace("'", "''") + "'";
           return Common.GetTable(SqlStmt, "ERP_FA_AMCS", conn, trans);
        }

        /// <summary>
        /// Writes this contract into ERP_FA_AMCS in the same way as clsUserTR.SaveData: a missing
        /// Code is generated first, then the row is inserted when isNew is true or updated by Code
        /// otherwise, and true is returned on every path that reaches the end.
        /// </summary>
        public bool SaveData(bool isNew, DbConnection conn, DbTransaction trans)
        {

            if (Common.MyLen(Code) == 0)
            {
                DataTable tbltemp;
                string sqlstmt;
                // Codes are generated within the AMC0 prefix; the nine-character seed AMC000000
                // used when the maximum is empty also matches that pattern.
                sqlstmt = "Select Max(Code) as NewCode from ERP_FA_AMCS where Code like 'AMC0%'";
                tbltemp = Common.GetTable(sqlstmt, "ERP_FA_AMCS", conn, trans);
                Code = Common.MyCStr(tbltemp.Rows[0]["NewCode"]);
                if (Common.MyLen(Code) == 0)
                {
                    Code = "AMC000000";
                }
                Code = Common.incval(Code);
            }
            ColumnDataCollection cdc = new ColumnDataCollection();
            // Unlike Vendor, VRefNo and Remarks, FACode is written exactly as set, so an empty
            // string is stored as empty rather than as null.
            cdc.Add("FACODE", FACode );
            cdc.Add("IDATE", CDate);
            cdc.Add("Vendor", Common.MyLen(Vendor) > 0 ? Vendor : null);
            cdc.Add("VRefNo", Common.MyLen(VendorRefNo) > 0 ? VendorRefNo : null );
            cdc.Add("StartDate", StartDate);
            cdc.Add("EndDate", EndDate);
            // A null VendorInvoiceDate is passed through, which is how a cleared invoice date
            // reaches the VDate column.
            cdc.Add("VDate", VendorInvoiceDate);
            // The enum is written as its integer value, the same number that FillData casts back
            // and the listing queries compare against.
            cdc.Add("SerContractTyp", (int)ContractType);
            cdc.Add("Remarks", Common.MyLen(Remarks) > 0 ? Remarks : null);
            if (isNew)
            {
                cdc.Add("CODE", Code);
                Common.UpdateTable("ERP_FA_AMCS", cdc, PridalinUpdateTableType.Insert, "", conn, trans);
            }
            else
            {
                // Single quotes in Code are doubled, as in clsUserTR, so the WHERE text still
                // matches codes that contain them.
                Common.UpdateTable("ERP_FA_AMCS", cdc, PridalinUpdateTableType.Update, "CODE='" + (Code ?? "").Replace("'", "''") + "'", conn, trans);
            }
            return true;
        }

        /// <summary>
        /// Returns every contract with no filter, using the shared select list and joins.
        /// </summary>
        public static DataTable GetAllServiceContracts(DbConnection conn, DbTransaction trans)
        {
            string SqlStmt;
            SqlStmt = "Select ERP_FA_AMCS.Code,ERP_FA_AMCS.FACODE,ERP_FA_FixedAssets.Description," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.IDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as CDate," +
                        Common.iifcond("SerContractTyp=" + Common.MyCStr((int)SERVICECONTRACTTYPE.AMC), "'AMC'",
                                       Common.iifcond("SerContractTyp=" + Common.MyCStr((int)SERVICECONTRACTTYPE.WARRANTY), 
                                                      "'Warranty'", "'Others'")) +
                        " as ContractType,ERP_FA_AMCS.Vendor,ERP_Vendor.Name as VendorName,ERP_FA_AMCS.VRefNo as VendorInvoiceNo," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.VDate ", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as InvoiceDate," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.StartDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as ServiceStart," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.EndDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as ServiceEnd,ERP_FA_AMCS.Remarks from ((ERP_FA_AMCS left outer join " +
                        " ERP_FA_FixedAssets on ERP_FA_FixedAssets.Code=ERP_FA_AMCS.FACODE) left outer join " +
                        "ERP_Vendor on ERP_Vendor.Code=ERP_FA_AMCS.Vendor)";
            return Common.GetTable(SqlStmt, "ERP_FA_AMCS", conn, trans);
        }

        /// <summary>
        /// Keeps contracts that start on or after the start of dtfromdate and end on or before the
        /// end of dtToDate, so a contract that only partly overlaps the range is left out.
        /// </summary>
        public static DataTable GetServiceContractsWithSelectedDate(DbConnection conn, DbTransaction trans,
                                                                    DateTime dtfromdate, DateTime dtToDate)
        {
            string SqlStmt;
            SqlStmt = "Select ERP_FA_AMCS.Code,ERP_FA_AMCS.FACODE,ERP_FA_FixedAssets.Description," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.IDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as CDate," +
                        Common.iifcond("SerContractTyp=" + Common.MyCStr((int)SERVICECONTRACTTYPE.AMC), "'AMC'",
                                       Common.iifcond("SerContractTyp=" + Common.MyCStr((int)SERVICECONTRACTTYPE.WARRANTY),
                                                      "'Warranty'", "'Others'")) +
                        " as ContractType,ERP_FA_AMCS.Vendor,ERP_Vendor.Name as VendorName,ERP_FA_AMCS.VRefNo as VendorInvoiceNo," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.VDate ", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as InvoiceDate," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.StartDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as ServiceStart," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.EndDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as ServiceEnd,ERP_FA_AMCS.Remarks from ((ERP_FA_AMCS left outer join " +
                        " ERP_FA_FixedAssets on ERP_FA_FixedAssets.Code=ERP_FA_AMCS.FACODE) left outer join " +
                        "ERP_Vendor on ERP_Vendor.Code=ERP_FA_AMCS.Vendor)" + " WHERE ERP_FA_AMCS.startdate >= "
                        + Common.GetDateString(Common.GetDateStartTime(dtfromdate))+ " AND ERP_FA_AMCS.enddate <= " 
                        + Common.GetDateString(Common.GetDateEndTime(dtToDate)) + " ";
            return Common.GetTable(SqlStmt, "ERP_FA_AMCS", conn, trans);
        }

        /// <summary>
        /// Filters on the stored Vendor column, which holds the value joined to ERP_Vendor.Code, so
        /// vendorname must be that code rather than the ERP_Vendor.Name shown as VendorName.
        /// </summary>
        public static DataTable GetServiceContractsWithSelectedVendor(DbConnection conn, DbTransaction trans, string vendorname)
        {
            string SqlStmt;
            SqlStmt = "Select ERP_FA_AMCS.Code,ERP_FA_AMCS.FACODE,ERP_FA_FixedAssets.Description," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.IDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as CDate," +
                        Common.iifcond("SerContractTyp=" + Common.MyCStr((int)SERVICECONTRACTTYPE.AMC), "'AMC'",
                                       Common.iifcond("SerContractTyp=" + Common.MyCStr((int)SERVICECONTRACTTYPE.WARRANTY),
                                                      "'Warranty'", "'Others'")) +
                        " as ContractType,ERP_FA_AMCS.Vendor,ERP_Vendor.Name as VendorName,ERP_FA_AMCS.VRefNo as VendorInvoiceNo," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.VDate ", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as InvoiceDate," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.StartDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as ServiceStart," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.EndDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as ServiceEnd,ERP_FA_AMCS.Remarks from ((ERP_FA_AMCS left outer join " +
                        " ERP_FA_FixedAssets on ERP_FA_FixedAssets.Code=ERP_FA_AMCS.FACODE) left outer join " +
                        "ERP_Vendor on ERP_Vendor.Code=ERP_FA_AMCS.Vendor)" + " WHERE ERP_FA_AMCS.vendor='"
                        + (vendorname ?? "").Replace("'", "''") + "'";
            return Common.GetTable(SqlStmt, "ERP_FA_AMCS", conn, trans);
        }

        /// <summary>
        /// Combines the date-range filter of GetServiceContractsWithSelectedDate with the vendor
        /// filter of GetServiceContractsWithSelectedVendor, so a row must meet both.
        /// </summary>
        public static DataTable GetServiceContractsWithDateAndSelectedVendor(DbConnection conn, DbTransaction trans,
                                                                    DateTime dtfromdate, DateTime dtToDate,string vendorname)
        {
            string SqlStmt;
            SqlStmt = "Select ERP_FA_AMCS.Code,ERP_FA_AMCS.FACODE,ERP_FA_FixedAssets.Description," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.IDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as CDate," +
                        Common.iifcond("SerContractTyp=" + Common.MyCStr((int)SERVICECONTRACTTYPE.AMC), "'AMC'",
                                       Common.iifcond("SerContractTyp=" + Common.MyCStr((int)SERVICECONTRACTTYPE.WARRANTY),
                                                      "'Warranty'", "'Others'")) +
                        " as ContractType,ERP_FA_AMCS.Vendor,ERP_Vendor.Name as VendorName,ERP_FA_AMCS.VRefNo as VendorInvoiceNo," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.VDate ", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as InvoiceDate," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.StartDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as ServiceStart," +
                        Common.GetDBDateStringInFormat("ERP_FA_AMCS.EndDate", Common.PRIDALINWebDateFormat.PRIDALINShowDateOnly) +
                        " as ServiceEnd,ERP_FA_AMCS.Remarks from ((ERP_FA_AMCS left outer join " +
                        " ERP_FA_FixedAssets on ERP_FA_FixedAssets.Code=ERP_FA_AMCS.FACODE) left outer join " +
                        "ERP_Vendor on ERP_Vendor.Code=ERP_FA_AMCS.Vendor)" + " WHERE ERP_FA_AMCS.startdate >= "
                        + Common.GetDateString(Common.GetDateStartTime(dtfromdate)) + " AND ERP_FA_AMCS.enddate <= "
                        + Common.GetDateString(Common.GetDateEndTime(dtToDate)) + " AND ERP_FA_AMCS.vendor='" + (vendorname ?? "").Replace("'", "''") + "'";
            return Common.GetTable(SqlStmt, "ERP_FA_AMCS", conn, trans);

        }

    }
}
