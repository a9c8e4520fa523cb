/*
 * Reads patient rows left-joined with bills rows and either returns them as a DataTable or copies
 * the first match into this object's properties. All three readers use the same select, which
 * lists TYP, ROOMNO and PATNO again after the full column list. The object is only loaded here; no
 * method writes it back.
 */
using System;
using System.Data;
using System.Data.Odbc;
using TelreTor;
using System.Data.Common;

namespace FixedAssetsMgmtClasses
{
    /// <summary>
    /// Patient Management
    /// </summary>
    public class clsPatient
    {
        private string mCode;
        private string mName;
        private Int32 mAge;
        private string mSex;
        private string mType;
        private string mRoomNo;
        private string mAddress;
        private string mPatNo;

        #region "Properties"
        public string Code
        {
            get { return mCode; }
            set { mCode = value; }
        }
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }
        public Int32 Age
        {
            get { return mAge; }
            set { mAge = value; }
        }
        public string Sex
        {
            get { return mSex; }
            set { mSex = value; }
        }
        public string Type
        {
            get { return mType; }
            set { mType = value; }
        }
        public string RoomNo
        {
            get { return mRoomNo; }
            set { mRoomNo = value; }
        }
        public string Address
        {
            get { return mAddress; }
            set { mAddress = value;}
        }
        public string PatNo
        {
            get { return mPatNo; }
            set { mPatNo = value; }
        }
        #endregion

        /// <summary>
        /// query is appended verbatim after the join, so it must supply its own where or order
        /// clause. An empty string returns every patient: one row per matching bill, or a single
        /// row with null bill columns when a patient has no bills.
        /// </summary>
        public static DataTable GetPatientDetails(string query, DbConnection conn, DbTransaction trans)
        {
            string strSQL = @"select *,TYP ,ROOMNO,PATNO from patient left outer join bills on code = pcode " + query;
            return Common.GetTable(strSQL, clsTableName.Patient, conn, trans);
        }
        /// <summary>
        /// Fills the properties from the first row only, so for a patient with several bills, TYP,
        /// ROOMNO and PATNO come from whichever bill row is returned first. If nothing matches, the
        /// properties keep their previous values. Address is taken from the ADDR1 column.
        /// </summary>
        public void GetPatient(string code, DbConnection conn, DbTransaction trans)
        {
            string strSQL = @"select *,TYP ,ROOMNO,PATNO from patient left outer join bills on code = pcode where code = '" + clsCommon.EscapeSql(code) + "'";
            DataTable dt = Common.GetTable(strSQL, clsTableName.Patient, conn, trans);
            if (dt != null && dt.Rows.Count > 0)
            {
                Code = Common.MyCStr(dt.Rows[0]["CODE"]);
                Name = Common.MyCStr(dt.Rows[0]["NAME"]);
                Address = Common.MyCStr(dt.Rows[0]["ADDR1"]);
                Age = Common.MycInt(dt.Rows[0]["AGE"]);
                Type = Common.MyCStr(dt.Rows[0]["TYP"]);
                Sex = Common.MyCStr(dt.Rows[0]["SEX"]);
                RoomNo = Common.MyCStr(dt.Rows[0]["ROOMNO"]);
                PatNo = Common.MyCStr(dt.Rows[0]["PATNO"]);
            }
        }

        /// <summary>
        /// Uses the same select as GetPatient but returns the whole table, so every bill row for
        /// that patient is included.
        /// </summary>
        public static DataTable GetPatientByCode(string code, DbConnection conn, DbTransaction trans)
        {
            string strSQL = @"select *,TYP ,ROOMNO,PATNO from patient left outer join bills on code = pcode where code = '" + clsCommon.EscapeSql(code) + "'";
            return Common.GetTable(strSQL, clsTableName.Patient, conn, trans);
        }
    }    

}
