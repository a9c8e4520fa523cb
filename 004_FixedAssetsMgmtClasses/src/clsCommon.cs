/*
 * Holds static helpers shared by the asset classes. They cover a schema routine that hands
 * column-definition lists for seven tables to Common.changeTableACCESS, a login check, login-state
 * records, a generic delete, a vendor lookup, and the quote doubling that other classes in this
 * namespace apply before placing text inside single-quoted SQL literals. Most methods take a
 * caller-supplied connection and transaction and pass them straight to the Common helpers.
 * SaveLoginState and VerifyPreSession work as a pair: the first writes a login-state row and
 * returns its code, and the second looks that code up again together with the user id.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.Common;
using TelreTor;
using SomeVBFunctions;

namespace FixedAssetsMgmtClasses
{
    public static class clsCommon
    {

        /// <summary>
        /// Runs the seven table definitions in a fixed order on one connection. When conn is null
        /// it gets one from Common.GetConnection with the key "Conn" and sets closeConn, so the
        /// finally block closes that connection even if a step throws; a connection passed in by
        /// the caller is left open. No transaction is used, so if a later step throws, the steps
        /// before it have already run.
        /// </summary>
        public static void CreateAllTables(DbConnection conn)
        {
            bool closeConn = false;
            try
            {
                if (conn == null)
                {
                    conn = Common.GetConnection("Conn");
                    closeConn = true;
                }
                CreateFixedAssetTable(conn);
                CreateFixedAssetsLocationMasterTable(conn);
                CreateFixedAssetsLocationTrTable(conn);
                CreateFixedAssetsLocationMasterNewTable(conn);
                CreateServiceContract(conn);
                CreateComplaintsTable(conn);
                CreateFA_UserTR(conn);
            }
            finally
            {
                // Closing depends on the flag rather than on conn, because conn is reassigned
                // above and a non-null check would also close a connection the caller owns.
                if (closeConn)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Each ArrayList entry is one column definition, and the list goes to
        /// Common.changeTableACCESS with the complaints table name. Code is the key, and FACode and
        /// IDATE are required. ExpResolveDate has no not-null clause, which matches the nullable
        /// ExpectedResolutionDate in clsComplaints.
        /// </summary>
        private static void CreateComplaintsTable(DbConnection conn)
        {
            ArrayList strSQL = new ArrayList();

            strSQL.Add("Code char(20) not null primary key");
            strSQL.Add("FACode char(20) not null");
            strSQL.Add("IDATE DateTime not null");
            strSQL.Add("ComplaintsBy varchar(50)");
            strSQL.Add("vendor char(20) null");
            strSQL.Add("ReceivingUser varchar(50)");
            strSQL.Add("ComplaintNo varchar(50)");
            strSQL.Add("ExpResolveDate DateTime");
            strSQL.Add("Remarks Text");
            Common.changeTableACCESS(strSQL, clsTableName.Complaints, conn);
        }

        /// <summary>
        /// Column list for the table named by clsTableName.AMC. It has the same Code key, required
        /// FACode and IDATE, and nullable vendor as the complaints table, plus an integer
        /// SerContractTyp and several date and reference columns.
        /// </summary>
        private static void CreateServiceContract(DbConnection conn)
        {
            ArrayList strSQL = new ArrayList();

            strSQL.Add("Code char(20) not null primary key");
            strSQL.Add("FACode char(20) not null");
            strSQL.Add("IDATE DateTime not null");
            strSQL.Add("vendor char(20) null ");
            strSQL.Add("SerContractTyp integer ");
            strSQL.Add("StartDate DateTime");
            strSQL.Add("EndDate DateTime");
            strSQL.Add("VRefNo varchar(50)");
            strSQL.Add("VDate DateTime");
            strSQL.Add("Remarks Text");
            Common.changeTableACCESS(strSQL, clsTableName.AMC, conn);
        }

        /// <summary>
        /// Code is the key that the complaint queries join to through FACODE. CURRLOCCODE is the
        /// column that GetComplaintsRegister joins to ERP_FA_LocationMasterNew.acode to get
        /// locname. Cost and life figures use decimal(19,5).
        /// </summary>
        private static void CreateFixedAssetTable(DbConnection conn)
        {
            ArrayList strSQL = new ArrayList();

            strSQL.Add("Code char(20) not null primary key");
            strSQL.Add("Description varchar(100) Not Null");
            strSQL.Add("ICODE Char(20) null");
            strSQL.Add("ModelNo varchar(100)");
            strSQL.Add("SERIAL varchar(100)");
            strSQL.Add("Make varchar(100)");
            strSQL.Add("BatchNo varchar(20)");
            strSQL.Add("OurSNO varchar(100)");
            strSQL.Add("CURRLOC varchar(100)");
            strSQL.Add("CURRLOCCODE char(20) null");
            strSQL.Add("FACost decimal(19,5)");
            strSQL.Add("FALife decimal(19,5)");
            strSQL.Add("AfterLifeCost decimal(19,5)");
            strSQL.Add("CostingDate DateTime");
            Common.changeTableACCESS(strSQL, clsTableName.FixedAssets, conn);
        }

        /// <summary>
        /// Each row pairs an asset code with a location text. Both FromDate and ChangeDate are
        /// nullable, and ChangeReason allows up to 255 characters.
        /// </summary>
        private static void CreateFixedAssetsLocationTrTable(DbConnection conn)
        {
            ArrayList strSQL = new ArrayList();

            strSQL.Add("Code char(20) not null primary key");
            strSQL.Add("FACODE Char(20) not null");
            strSQL.Add("Location varchar(100)");
            strSQL.Add("FromDate DateTime null");
            strSQL.Add("ChangeDate DateTime null");
            strSQL.Add("ChangeReason varchar(255)");

            Common.changeTableACCESS(strSQL, clsTableName.AssetLocation, conn);

        }

        /// <summary>
        /// Unlike the other tables, this one is keyed on acode rather than Code, and its fromdate
        /// and todate use the date type instead of DateTime.
        /// </summary>
        private static void CreateFixedAssetsLocationMasterTable(DbConnection conn)
        {
            ArrayList strSQL = new ArrayList();

            strSQL.Add("acode char(20) not null primary key");
            strSQL.Add("facode Char(20) null");
            strSQL.Add("fromdate date");
            strSQL.Add("todate date null");
            strSQL.Add("currloc varchar(50) null");
            strSQL.Add("lastloc varchar(50) null");

            Common.changeTableACCESS(strSQL, clsTableName.LocationMaster, conn);
        }

        /// <summary>
        /// Two-column lookup whose acode is matched against an asset's currloccode in
        /// GetComplaintsRegister to supply locname.
        /// </summary>
        private static void CreateFixedAssetsLocationMasterNewTable(DbConnection conn)
        {
            ArrayList strSQL = new ArrayList();

            strSQL.Add("acode char(20) not null primary key");
            strSQL.Add("locName varchar(50)");

            Common.changeTableACCESS(strSQL, clsTableName.LocationMasterNew, conn);
        }

        /// <summary>
        /// Column list for FA_UserTR, the only table here without the ERP_ prefix. Only code is
        /// required; every other column, including facode and patno, may be null.
        /// </summary>
        private static void CreateFA_UserTR(DbConnection conn)
        {
            ArrayList strSQL = new ArrayList();

            strSQL.Add("code char(20) not null primary key ");
            strSQL.Add("facode char(20)");
            strSQL.Add("patno char(20)");
            strSQL.Add("fromDateTime DateTime");
            strSQL.Add("toDateTime DateTime");
            strSQL.Add("username char(50)");
            strSQL.Add("remarks Text null");

            Common.changeTableACCESS(strSQL, clsTableName.UserTR, conn);
        }   

        /// <summary>
        /// Finds the ERP_UserRole row whose Code equals uid and compares
        /// vbcommon.GetEncryptedPassword(uid, pwd) with that row's PWD value as strings; only the
        /// user id appears in the query text. It returns false when the lookup gives null or no
        /// rows, or when the strings differ. Only the first row is compared.
        /// </summary>
        public static bool VerifyLogin(string uid, string pwd, DbConnection conn, DbTransaction trans)
        {
            string strSQL = @"Select * from ERP_UserRole where Code='" + EscapeSql(uid) + "'";
            DataTable ldt = Common.GetTable(strSQL, clsTableName.UserRoleTable, conn, trans);
            if (ldt != null && ldt.Rows.Count > 0)
            {
                if (vbcommon.GetEncryptedPassword(uid, pwd) == Common.MyCStr(ldt.Rows[0]["PWD"]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Derives the next code from the current maximum code in ERP_LoginState. When MyLen
        /// reports no length for that maximum, the seed "LS00000000" is used instead. Either value
        /// goes through Common.incval before being stored, and the resulting code is returned for
        /// later use with VerifyPreSession.
        /// </summary>
        public static string SaveLoginState(string UID, string strHostName, string ipAddr, DbConnection tmpConn, DbTransaction trans)
        {
            string recCode = "LS00000000";
            DataTable objTable = null;
            string strSQL;

            strSQL = "select max(code) from ERP_LoginState";
            objTable = Common.GetTable(strSQL, clsTableName.LoginStateTable, tmpConn, trans);
            // Rows[0] is read without a count check because an aggregate query without GROUP BY
            // yields exactly one row, even on an empty table.
            if (Common.MyLen(objTable.Rows[0][0]) > 0)
            {
                recCode = Common.MyCStr(objTable.Rows[0][0]);
            }
            ColumnDataCollection cols = new ColumnDataCollection();
            recCode = Common.incval(recCode);
            cols.Add("Code", recCode);
            cols.Add("UID", UID);
            // LoginTime comes from this process's local clock, not from the database server.
            cols.Add("LoginTime", System.DateTime.Now);
            cols.Add("MachineId", ipAddr);
            cols.Add("MachineName", strHostName);
            cols.Add("APPNAME", "Asset Management");
            Common.UpdateTable(clsTableName.LoginStateTable, cols, PridalinUpdateTableType.Insert, "", tmpConn, trans);
            return recCode;
        }

        /// <summary>
        /// Returns the code only when a single ERP_LoginState row carries both that code and that
        /// UID, so a code saved under another user gives no match. No match is signalled by an
        /// empty string, not null.
        /// </summary>
        public static string VerifyPreSession(string UID, string reqFromSessionID, DbConnection tmpConn, DbTransaction trans)
        {
            string sesId = "";
            string strSQL;
            DataTable objTable;
            strSQL = "select code from " + clsTableName.LoginStateTable + " where Code='" + EscapeSql(reqFromSessionID) + "' and UID='" +
                      EscapeSql(UID) + "'";
            objTable = Common.GetTable(strSQL, clsTableName.LoginStateTable, tmpConn, trans);
            if (objTable != null && objTable.Rows.Count > 0)
            {
                sesId = Common.MyCStr(objTable.Rows[0][0]);
            }
            return sesId;
        }

        /// <summary>
        /// table_name and condition are inserted into the statement verbatim, so callers must
        /// escape any literal values themselves, for example with EscapeSql. An empty condition
        /// leaves the statement ending in "where ". The return value is whatever
        /// Common.PridalinExecuteQuery returns.
        /// </summary>
        public static bool DeleteRecord(string table_name, string condition, DbConnection conn, DbTransaction trans)
        {
            string strSQL = "Delete from " + table_name + " where " + condition;
            return Common.PridalinExecuteQuery(strSQL, conn, trans);
        }

        /// <summary>
        /// Keeps only vendors whose notinuse flag is null or 0 and returns just their Code and Name
        /// columns.
        /// </summary>
        public static DataTable GetVendorCombo(DbConnection conn, DbTransaction trans)
        {
            string strSQL = @"Select Code,Name from ERP_Vendor where (notinuse is null or notinuse=0)";
            return Common.GetTable(strSQL, clsTableName.Vendor, conn, trans);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal; for
        /// example, it's becomes it''s. Null stays null, and string concatenation by the callers
        /// then turns it into the empty literal ''.
        /// </summary>
        internal static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
