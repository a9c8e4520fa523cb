/*
 * Keeps each asset's location history in ERP_FA_LocationTR, one row per stay with a FromDate and,
 * once the asset moves on, a changedate. A move takes two calls in order: updateDate closes the
 * asset's open rows, then SaveLocation inserts the new open row. Calling them the other way round
 * would close the new row as well. getLocationsForAsset and CountRows read that history back.
 */
using System;
using System.Linq;

using System.Data;
using System.Data.Common;

using TelreTor;


namespace FixedAssetsMgmtClasses
{
    public class clsLocationTr
    {
        DateTime v_ChangeDate;
        DateTime v_FromDate;
        String v_Location;
        String v_ChangeReason;
        String v_FACODE;
        String v_CODE;
      
        public DateTime ChangeDate
        {
            get { return v_ChangeDate; }
            set { v_ChangeDate = value; }
        }


        public DateTime FromDate
        {
            get { return v_FromDate; }
            set { v_FromDate = value; }
        }

        public String Location
        {
            get { return v_Location; }
            set { v_Location = value; }
        }


        public String ChangeReason
        {
            get { return v_ChangeReason; }
            set { v_ChangeReason = value; }
        }

        public String FACODE
        {
            get { return v_FACODE; }
            set { v_FACODE = value; }
        }

        public String CODE
        {
            get { return v_CODE; }
            set { v_CODE = value; }
        }

        private static String EscapeSql(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
   
        /// <summary>
        /// Returns an asset's history newest first by fromdate. Both dates come back as strings
        /// formatted by Common.GetDBDateStringInFormat, and the location code is replaced by its
        /// name.
        /// </summary>
        public static System.Data.DataTable getLocationsForAsset(String code, DbConnection conn, DbTransaction trans) {
            String vSql = "select code, " + Common.GetDBDateStringInFormat("ERP_FA_LocationTR.fromdate ", Common.PRIDALINWebDateFormat.ddMMyyy) + " as frmdate," + Common.GetDBDateStringInFormat("ERP_FA_LocationTR.changedate ", Common.PRIDALINWebDateFormat.ddMMyyy) + " as changedate, ERP_FA_LocationMasterNew.locname as location from  ERP_FA_LocationTR left outer join ERP_FA_LocationMasterNew on ERP_FA_LocationTR.location = ERP_FA_LocationMasterNew.acode where facode = '" + EscapeSql(code) + "' order by fromdate desc";
            return Common.GetTable(vSql, "ERP_FA_LocationTR", conn, trans);
        }

        /// <summary>
        /// Always inserts. CODE is overwritten with Common.incval of the greatest TR0 code, or of
        /// TR0000000000000 when none exist. changedate is not written, so the new row stays open
        /// until updateDate runs.
        /// </summary>
        public Boolean SaveLocation(DbConnection conn, DbTransaction trans)
        {
            String vNextCodeQry = "Select Max(Code) as NewCode from ERP_FA_LocationTR where Code like 'TR0%'";
            System.Data.DataTable vNextCodeTab = Common.GetTable(vNextCodeQry, "ERP_FA_LocationTR", conn, trans);
            CODE = Common.MyCStr(vNextCodeTab.Rows[0]["NewCode"]);
            if (Common.MyLen(CODE) == 0)
                CODE = "TR0000000000000";

            CODE = Common.incval(CODE);


            TelreTor.ColumnDataCollection pData = new ColumnDataCollection();
            pData.Add("CODE", CODE);
            pData.Add("FACODE", Common.MyLen(FACODE) > 0 ? FACODE : null);
            pData.Add("Location", Common.MyLen(Location) > 0 ? Location : null);
            pData.Add("ChangeReason", Common.MyLen(ChangeReason) > 0 ? ChangeReason : null);
            pData.Add("FromDate",  FromDate);

            Common.UpdateTable("ERP_FA_LocationTR", pData, PridalinUpdateTableType.Insert, "", conn, trans);

            return true;

        }


        /// <summary>
        /// Sets ChangeDate on every row for FACODE whose changedate is NULL, and with no open row
        /// nothing changes. Always returns true.
        /// </summary>
        public Boolean updateDate(DbConnection conn, DbTransaction trans)
        {
            TelreTor.ColumnDataCollection pData = new ColumnDataCollection();
            pData.Add("changedate", ChangeDate);
            Common.UpdateTable("ERP_FA_LocationTR", pData, PridalinUpdateTableType.Update, "facode = '" + EscapeSql(FACODE) + "' and changedate is NULL", conn, trans);

            return true;

        }

        /// <summary>
        /// Fetches the asset's whole history only to count it, and an asset with no rows gives 0.
        /// </summary>
        public int CountRows(DbConnection conn, DbTransaction trans) {
            String vSql = "select * from ERP_FA_LocationTR where facode = '" + EscapeSql(FACODE) + "'";
            System.Data.DataTable vTab = Common.GetTable(vSql, "ERP_FA_LocationTR", conn, trans);
            return vTab.Rows.Count;
        }

    }
}
