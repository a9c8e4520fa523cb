/*
 * Reads, lists and saves location master rows in ERP_FA_LocationMasterNew, where acode is the key
 * and locname the display name. FillData loads one row into CODE and LOCNAME. SaveLocationMaster
 * writes them back and first generates a code when CODE is empty.
 */
using System;
using System.Linq;

using System.Data;
using System.Data.Common;
using TelreTor;


namespace FixedAssetsMgmtClasses
{
    public class clsLocationMasterNew
    {
        private String v_CODE;

        public String CODE
        {
            get { return v_CODE; }
            set { v_CODE = value; }
        }

        private String v_LOCNAME;

        public String LOCNAME
        {
            get { return v_LOCNAME; }
            set { v_LOCNAME = value; }
        }

        private static String EscapeSql(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Leaves both properties unchanged when no row has the given code.
        /// </summary>
        public void FillData(String LocationCode, DbConnection conn, DbTransaction trans) {
            String vSql = "Select * from ERP_FA_LocationMasterNew where acode='" + EscapeSql(LocationCode) + "'";
            System.Data.DataTable vTab = Common.GetTable(vSql, "ERP_FA_LocationMasterNew", conn, trans); 

            if (!(vTab == null || vTab.Rows.Count <= 0)) {
                CODE = Common.MyCStr(vTab.Rows[0]["acode"]);
                LOCNAME = Common.MyCStr(vTab.Rows[0]["locname"]);         
            }


        }

        public static System.Data.DataTable GetSelectedLocation(string LocationCode, DbConnection conn, DbTransaction trans)
        {
            string vSql = "select acode,locname from ERP_FA_LocationMasterNew where acode = '"+EscapeSql(LocationCode)+"'";
            return Common.GetTable(vSql, "ERP_FA_LocationMasterNew", conn, trans);
        }


        public static System.Data.DataTable GetAllLocationNew(DbConnection conn, DbTransaction trans)
        {
            string vSql = "Select acode,locname   from ERP_FA_LocationMasterNew";
            return Common.GetTable(vSql, "ERP_FA_LocationMasterNew", conn, trans);
        }

        /// <summary>
        /// With no code set, the greatest existing acode of any prefix, compared as strings, or
        /// LC000000 for an empty table, goes through Common.incval to form the new CODE. The code
        /// is written only on insert, and an update matches on acode and changes locname alone.
        /// Always returns true.
        /// </summary>
        public Boolean SaveLocationMaster(Boolean isNew, DbConnection conn, DbTransaction trans)
        {
            if (Common.MyLen(CODE) == 0)
            {
                string vNextCodeQry = "Select Max(acode) as NewCode from ERP_FA_LocationMasterNew";
                System.Data.DataTable vNextCodeTab = Common.GetTable(vNextCodeQry, "ERP_FA_LocationMasterNew", conn, trans);
                CODE = Common.MyCStr(vNextCodeTab.Rows[0]["NewCode"]);
                if (Common.MyLen(CODE) == 0)
                    CODE = "LC000000";

                CODE = Common.incval(CODE);
                
            }
            TelreTor.ColumnDataCollection pData = new ColumnDataCollection();

            // A blank or whitespace-only name is stored as NULL, and any other name is stored
            // untrimmed.
            pData.Add("locname", Common.MyLen((LOCNAME ?? "").Trim()) > 0 ? LOCNAME : null);
            

            if (isNew)
            {
                pData.Add("acode", CODE);
                Common.UpdateTable("ERP_FA_LocationMasterNew", pData, PridalinUpdateTableType.Insert, "", conn, trans);

            }
            else
            {
                Common.UpdateTable("ERP_FA_LocationMasterNew", pData, PridalinUpdateTableType.Update, "acode='" + EscapeSql(CODE) + "'", conn, trans);
            }
            return true;
        }
    }
}
