/*
 * Loads, saves and lists fixed-asset records in ERP_FA_FixedAssets. Each record is joined to
 * ERP_FA_LocationMasterNew so the current location's name comes back as Location. An instance is
 * filled from one row by FillData, edited through its properties, and written back by SaveData,
 * which generates a new FA-prefixed code when CODE is empty. The static methods return DataTables
 * for grids and lookups and do not touch instance state. All SQL runs through Common.GetTable and
 * Common.UpdateTable on the caller's connection and transaction, so several calls can share one
 * transaction.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;

using TelreTor;


namespace FixedAssetsMgmtClasses
{
    public class clsFixedAssets
    {
        string v_Code;
        string v_Description;
        string v_Icode;
        string v_ModelNo;
        string v_SerialTag;
        string v_Make;
        string v_BatchNo;
        string v_OurTag;
        string v_Location;
        /// <summary>
        /// Holds the location code that SaveData writes, while v_Location holds only the joined
        /// location name that FillData reads and that is never saved.
        /// </summary>
        string v_CurrLocCode;
        double v_Cost;
        double v_LifeInYear;
        double v_CostAfterLife;
        /// <summary>
        /// Null stands for a database NULL in CostingDate, both when it is read and when it is
        /// saved.
        /// </summary>
        Nullable<DateTime> v_CostingDate;

        string v_LocationChangeReason;

        public String CODE
        {
            get { return v_Code; }
            set { v_Code = value; }
        }

        public String Description
        {
            get { return v_Description; }
            set { v_Description = value; }
        }

        public String ICODE
        {
            get { return v_Icode; }
            set { v_Icode = value; }
        }

        public String ModelNo
        {
            get { return v_ModelNo; }
            set { v_ModelNo = value; }
        }

        public String SERIALTAG
        {
            get { return v_SerialTag; }
            set { v_SerialTag = value; }
        }

        public String Make
        {
            get { return v_Make; }
            set { v_Make = value; }
        }

        public String BatchNo
        {
            get { return v_BatchNo; }
            set { v_BatchNo = value; }
        }

        public String OurTag
        {
            get { return v_OurTag; }
            set { v_OurTag = value; }
        }

        public String Location
        {
            get { return v_Location; }
            set { v_Location = value; }
        }

        public String CurrLocCode
        {
            get { return v_CurrLocCode; }
            set { v_CurrLocCode = value; }
        }

        public double Cost
        {
            get { return v_Cost; }
            set { v_Cost = value; }
        }

        public double LifeInYear
        {
            get { return v_LifeInYear; }
            set { v_LifeInYear = value; }
        }

        public double CostAfterLife
        {
            get { return v_CostAfterLife; }
            set { v_CostAfterLife = value; }
        }

        public Nullable<DateTime> CostingDate
        {
            get { return v_CostingDate; }
            set { v_CostingDate = value; }
        }

        public String LocationChangeReason
        {
            get { return v_LocationChangeReason; }
            set { v_LocationChangeReason = value; }
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s. Null stays null, and concatenating null into the query string gives the
        /// empty literal ''.
        /// </summary>
        private static String EscapeSql(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Copies the first matching row into the properties, and when no row matches every
        /// property keeps its previous value. Columns map by their stored names: SERIAL to
        /// SERIALTAG, OurSNO to OurTag, FACost to Cost, FALife to LifeInYear and AfterLifeCost to
        /// CostAfterLife.
        /// </summary>
        public void FillData(String pCode, DbConnection conn, DbTransaction trans)
        {
            String vSql = "Select ERP_FA_FixedAssets.* ,ERP_FA_LocationMasterNew.locname  as Location from ERP_FA_FixedAssets left outer join ERP_FA_LocationMasterNew on ERP_FA_FixedAssets.currloccode = ERP_FA_LocationMasterNew.acode  where Code='" + EscapeSql(pCode) + "'";
            System.Data.DataTable vTab = Common.GetTable(vSql, "ERP_FA_FixedAssets", conn, trans);

            if (!(vTab == null || vTab.Rows.Count <= 0))
            {
                CODE = Common.MyCStr(vTab.Rows[0]["Code"]);
                Description = Common.MyCStr(vTab.Rows[0]["Description"]);
                ICODE = Common.MyCStr(vTab.Rows[0]["ICode"]);
                ModelNo = Common.MyCStr(vTab.Rows[0]["ModelNo"]);
                SERIALTAG = Common.MyCStr(vTab.Rows[0]["SERIAL"]);
                Make = Common.MyCStr(vTab.Rows[0]["Make"]);
                BatchNo = Common.MyCStr(vTab.Rows[0]["BatchNo"]);
                OurTag = Common.MyCStr(vTab.Rows[0]["OurSNO"]);
                Location = Common.MyCStr(vTab.Rows[0]["Location"]);
                Cost = Common.MyCDbl(vTab.Rows[0]["FACost"]);
                CostAfterLife = Common.MyCDbl(vTab.Rows[0]["AfterLifeCost"]);
                LifeInYear = Common.MyCDbl(vTab.Rows[0]["FALife"]);
                CurrLocCode = Common.MyCStr(vTab.Rows[0]["CurrLocCode"]);
                // DBNull is checked before converting, so a missing costing date becomes null
                // instead of whatever Common.MyCDate returns for it.
                if (vTab.Rows[0]["CostingDate"] == System.DBNull.Value)
                    CostingDate = null;
                else
                    CostingDate = Common.MyCDate(vTab.Rows[0]["CostingDate"]);

            }
        }

        /// <summary>
        /// Writes the properties to ERP_FA_FixedAssets, inserting when isNew and otherwise updating
        /// the row whose CODE matches. The key column is added only for the insert, so an update
        /// never changes a row's code. The result is always true.
        /// </summary>
        public Boolean SaveData(Boolean isNew, DbConnection conn, DbTransaction trans)
        {
            String vPrevLoc = "";
            // With no code set, the greatest existing code starting with FA0 is taken, compared as
            // strings, or FA000000 when the table has none. That value goes through Common.incval,
            // and its result becomes CODE.
            if (Common.MyLen(CODE) == 0)
            {
                String vNextCodeQry = "Select Max(Code) as NewCode from ERP_FA_FixedAssets where Code like 'FA0%'";
                System.Data.DataTable vNextCodeTab = Common.GetTable(vNextCodeQry, "ERP_FA_FixedAssets", conn, trans);
                CODE = Common.MyCStr(vNextCodeTab.Rows[0]["NewCode"]);
                if (Common.MyLen(CODE) == 0)
                    CODE = "FA000000";

                CODE = Common.incval(CODE);
            }
            else {
                System.Data.DataTable vCheckCodePrevLocTab = Common.GetTable("Select CURRLOC From ERP_FA_FixedAssets where Code='" + EscapeSql(CODE) + "'", "ERP_FA_FixedAssets", conn, trans);
                if (!(vCheckCodePrevLocTab == null || vCheckCodePrevLocTab.Rows.Count <= 0))
                    vPrevLoc = Common.MyCStr(vCheckCodePrevLocTab.Rows[0]["CURRLOC"]);
            }



            TelreTor.ColumnDataCollection pData = new ColumnDataCollection();
            // Optional text columns are sent as NULL when empty, while Description is sent as it
            // stands. The three numeric columns are always written, so one left unset on a fresh
            // instance stores 0.
            pData.Add("ICODE", Common.MyLen(ICODE) > 0 ? ICODE : null);
            pData.Add("Description", Description);
            pData.Add("ModelNo", Common.MyLen(ModelNo) > 0 ? ModelNo : null);
            pData.Add("SERIAL", Common.MyLen(SERIALTAG) > 0 ? SERIALTAG : null);
            pData.Add("Make", Common.MyLen(Make) > 0 ? Make : null);
            pData.Add("BatchNo", Common.MyLen(BatchNo) > 0 ? BatchNo : null);
            pData.Add("OurSNO", Common.MyLen(OurTag) > 0 ? OurTag : null);
            pData.Add("CurrLocCode", Common.MyLen(CurrLocCode) > 0 ? CurrLocCode : null);
            pData.Add("FACost", Cost);
            pData.Add("FALife", LifeInYear);
            pData.Add("AfterLifeCost", CostAfterLife);
            // An unset CostingDate is written as null, so on update it clears any stored date.
            pData.Add("CostingDate", CostingDate);

            if (isNew)
            {
                pData.Add("CODE", CODE);
                Common.UpdateTable("ERP_FA_FixedAssets", pData, PridalinUpdateTableType.Insert, "", conn, trans);
            }
            else
            {
                Common.UpdateTable("ERP_FA_FixedAssets", pData, PridalinUpdateTableType.Update, "CODE='" + EscapeSql(CODE) + "'", conn, trans);
            }

            return true;
        }



        /// <summary>
        /// Returns every asset with its location name, and an asset whose location code has no
        /// match still appears with a null Location.
        /// </summary>
        public static System.Data.DataTable GetAllAsset(DbConnection conn, DbTransaction trans)
        {
            string vSql = "Select Code,Description,ICode,ModelNo,SERIAL,Make,BatchNo,OurSNO, FACost,FALife,AfterLifeCost,CostingDate,ERP_FA_LocationMasterNew.locname as Location from ERP_FA_FixedAssets left outer join ERP_FA_LocationMasterNew on ERP_FA_FixedAssets.currloccode = ERP_FA_LocationMasterNew.acode ";
            return Common.GetTable(vSql, "ERP_FA_FixedAssets", conn, trans);
        }

        /// <summary>
        /// Lists assets with an extra lastvendor column. The query text is appended verbatim after
        /// the join, so it must be a complete trailing clause such as WHERE or ORDER BY, or empty.
        /// It can use the fa alias.
        /// </summary>
        public static System.Data.DataTable getQueryforAsset(String query, DbConnection conn, DbTransaction trans)
        {
            string vSql;
            // lastvendor: the vendor of the asset's latest contract (by StartDate). That takes
            // T-SQL (convert 102, isnull, getdate), so SQL Server runs the second branch; other
            // databases get the greatest vendor name instead.
            if (Common.DBType != PridalinDBType.Sql)
            {
                vSql = "select fa.Code,Description,ICode,ModelNo,SERIAL,Make,BatchNo,OurSNO, FACost,FALife,AfterLifeCost,CostingDate, ERP_FA_LocationMasterNew.locname as Location, (select max(ERP_commoncontacts.Name) from ERP_FA_AMCS left outer join ERP_commoncontacts on ERP_FA_AMCS.VENDOR=ERP_commoncontacts.code where ERP_FA_AMCS.facode=fa.code) as lastvendor  from ERP_FA_FixedAssets fa left outer join ERP_FA_LocationMasterNew  on fa.currloccode = ERP_FA_LocationMasterNew.acode " + query;
            }
            else
            {
                // Each contract becomes 'yyyy.mm.dd|name' (style 102, with a null StartDate
                // counting as today), so max picks the latest date. Taking characters from 12 on
                // drops the 11-character date and bar and leaves the name. With no contracts the
                // placeholder of the same width yields an empty string.
                vSql = "select fa.Code,Description,ICode,ModelNo,SERIAL,Make,BatchNo,OurSNO, FACost,FALife,AfterLifeCost,CostingDate, ERP_FA_LocationMasterNew.locname as Location, substring( (select isnull( max(convert(varchar(20),isnull(startdate,getdate()),102)+'|' + rtrim(isnull(ERP_commoncontacts.Name,''))),'YYYY.MM.DD|') from ERP_FA_AMCS left outer join ERP_commoncontacts on ERP_FA_AMCS.vendor=ERP_commoncontacts.code  where ERP_FA_AMCS.facode=fa.code),12,100) as lastvendor from ERP_FA_FixedAssets fa left outer join ERP_FA_LocationMasterNew  on fa.currloccode = ERP_FA_LocationMasterNew.acode " + query;
            }
            return Common.GetTable(vSql, "ERP_FA_FixedAssets", conn, trans);
        }

        /// <summary>
        /// Lists each distinct pair of trimmed item code and item name. The join uses the untrimmed
        /// icode, and an asset whose item is missing from ERP_Store_ItemMaster gives a null name.
        /// </summary>
        public static System.Data.DataTable GetDistinctAsset(DbConnection conn, DbTransaction trans)
        {
            string vSql = "select distinct(LTrim(RTrim(icode))) as icode, name from ERP_FA_FixedAssets left outer join ERP_Store_ItemMaster on ERP_FA_FixedAssets.icode = ERP_Store_ItemMaster.code";
            return Common.GetTable(vSql, "ERP_FA_FixedAssets", conn, trans);
        }

        /// <summary>
        /// Returns only items flagged fixedassets = 1. The name column is the expression
        /// Common.pridalinDB_concatenateString builds from name and Code.
        /// </summary>
        public static System.Data.DataTable GetStoredItems(DbConnection conn, DbTransaction trans)
        {
            string vSql = "select code, " + Common.pridalinDB_concatenateString("name", "Code", true, "','", "", "", "", "", "", "", "", "") + "  as name from  ERP_Store_ItemMaster where fixedassets = 1";
            return Common.GetTable(vSql, "ERP_Store_ItemMaster", conn, trans);
        }

        /// <summary>
        /// Counts assets per item code, with name wrapped in max only to satisfy the grouping.
        /// Assets with a null icode fall into one group whose Quantity is 0, since count(icode)
        /// skips nulls.
        /// </summary>
        public static System.Data.DataTable GetAssetSummary(DbConnection conn, DbTransaction trans)
        {
            string vSql = "select icode,max(ERP_Store_ItemMaster.name) name, count(icode) as Quantity from ERP_FA_FixedAssets left outer join ERP_Store_ItemMaster on ERP_FA_FixedAssets.icode=ERP_Store_ItemMaster.code   group by icode";
            return Common.GetTable(vSql, "ERP_FA_FixedAssets", conn, trans);
        }

    }
}
