/*
 * Provides the shared data-access and helper layer. It opens provider-neutral ADO.NET connections
 * from configuration entries, raw connection strings, OleDb file strings or web session values,
 * runs SQL text through them, and builds SQL fragments whose syntax depends on the detected
 * database kind. Static fields hold the cached DbProviderFactory, the connection strings and
 * DBType, so a connection method must normally run before GetTable, PridalinExecuteQuery or
 * UpdateTable, which create their commands from that cached factory. The query helpers open and
 * close their own connection only when none is passed in. The remaining members convert loose
 * values, format amounts and dates, log queries and errors to text files, and adjust schema
 * objects such as indexes, columns and history procedures.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Security;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Reflection;
using Microsoft.Win32;
using SomeVBFunctions;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Data;

namespace TelreTor
{
    /// <summary>
    /// Every member is static and shares one set of fields for the whole process. DBType and the
    /// cached factories set by one caller therefore affect every later caller, including other web
    /// requests.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Selects the output pattern in GetDBDateStringInFormat, where each value maps to a
        /// separate pattern for each database kind.
        /// </summary>
        public enum PRIDALINWebDateFormat
        {
            PRIDALINShowDateTime,
            PRIDALINShowDateOnly,
            PRIDALINShowTimeOnly,
            ddMMMyyyy,
            ddMMyyy,
            ddMMMyyyyHmmss,
            ddMMyyyyHmmss,
            yyyyMMdd,
            yyyyMMddHmmss
        }
      
        /// <summary>
        /// Session keys read by GetConnectionFromSession for the connection string and the provider
        /// invariant name. The SECOND pair serves GetConnectionFromSessionSecond in the same way.
        /// </summary>
        public const String DATABASE = "DATABASE";
        public const String DATABASESECOND = "DATABASESECOND";
        public const String PROVIDERNAME = "PROVIDERNAME";
        public const String PROVIDERNAMESECOND = "PROVIDERNAMESECOND";
        private static String connectionName;
        private static String connectionNameSecond;
        private static String appPath;
        private static String appPathSecond;
        static String connectionNameUsingFile;
        static String connectionNameUsingFileSecond;
        /// <summary>
        /// Cached connection string for the primary connection. It is filled the first time
        /// GetConnection(name) builds the factory and whenever a file-based connection is opened.
        /// Later GetConnection calls reuse it rather than rereading configuration.
        /// </summary>
        private static String connectionString;
        private static String connectionStringSecond;
        public static Hashtable PridalinCompanyInfo;
        /// <summary>
        /// Starts as Sql. It is rewritten by GetConnection(name), by
        /// GetConnectionusingConnectionString, by GetProviderFactoryFromConnection (Sql only) and
        /// by GetTable (Jet or ACE connection strings). Every SQL-building helper branches on it.
        /// </summary>
        private static PridalinDBType dbType = PridalinDBType.Sql;
        /// <summary>
        /// Redirect target used by the session-based connection methods when the session holds no
        /// connection string.
        /// </summary>
        public static String ERRORPAGE = "";        
        /// <summary>
        /// Primary factory, built once and then reused. Every command in GetTable,
        /// PridalinExecuteQuery, UpdateTable and the similar helpers comes from it, so it must be
        /// set before those run with a caller-supplied connection.
        /// </summary>
        private static DbProviderFactory objDbProviderFactory = null;
        private static DbProviderFactory objDbProviderFactorySecond = null;
        /// <summary>
        /// When true, GetTable and UpdateTable write each query to the query log through logquery,
        /// in addition to the per-application DEBUG flag.
        /// </summary>
        public static bool ISINDEBUGMODE=false;
        /// <summary>
        /// A non-blank AppPath makes GetConnection() take the OleDb file route, and
        /// chkDatabaseExist tests this path on disk.
        /// </summary>
        public static String AppPath
        {
            set { appPath = value; }
            get { return appPath; }
        }
        public static String AppPathSecond
        {
            set { appPathSecond = value; }
            get { return appPathSecond; }
        }


        /// <summary>
        /// Despite its name, this holds the full OleDb connection string used by the parameterless
        /// GetConnectionusingConnectionFile.
        /// </summary>
        public static String ConnectionNameUsingFile
        {
            set { connectionNameUsingFile = value; }
            get { return connectionNameUsingFile; }
        }
        public static String ConnectionNameUsingFileSecond
        {
            set { connectionNameUsingFileSecond = value; }
            get { return connectionNameUsingFileSecond; }
        }
        /// <summary>
        /// Configuration entry name that GetConnection() passes to GetConnection(name) when AppPath
        /// is blank.
        /// </summary>
        public static String ConnectionName
        {
            set { connectionName = value; }
            get { return connectionName; }
        }
        public static String ConnectionNameSecond
        {
            set { connectionNameSecond = value; }
            get { return connectionNameSecond; }
        }
        /// <summary>
        /// Setting this by hand switches the SQL dialect of every fragment builder below, such as
        /// iifcond, PridalinDBReplaceNullWith and GetDBDateStringInFormat.
        /// </summary>
        public static PridalinDBType DBType
        {
            set { dbType = value; }
            get { return dbType; }
        }
        public static System.Data.Common.DbConnection CONN;
        /// <summary>
        /// When non-null, PridalinExecuteQuery uses this transaction in place of whatever
        /// transaction its caller passed.
        /// </summary>
        public static System.Data.Common.DbTransaction _Trans;
        // Getting the PRIDALIN Connection for Web
        public static System.Data.Common.DbConnection GetConnection(String connectionName)
        {
            // Only the first call, while the factory is still null, reads the configuration entry.
            // It records DBType from the provider name, caches the connection string and builds
            // the factory. After that the name argument is ignored and every call opens a new
            // connection from the cached string. A missing entry throws before any shared state
            // changes.
            try
            {
                if (objDbProviderFactory == null)
                {
                    ConnectionStringSettings section = ConfigurationManager.ConnectionStrings[connectionName];
                    if (section == null)
                    {
                        throw new Exception("connectionNameSecond doesnt exist.");
                    }
                    else
                    {
                        String strProviderName = section.ProviderName;
                        // This is a substring test on the invariant name. For example,
                        // System.Data.SqlClient gives Sql, while System.Data.OleDb falls through
                        // to Access.
                        if (strProviderName.IndexOf("SqlClient") >= 0)
                        {
                            DBType = PridalinDBType.Sql;
                        }
                        else if (strProviderName.IndexOf("OracleClient") >= 0)
                        {
                            DBType = PridalinDBType.Oracle;
                        }
                        else
                        {
                            DBType = PridalinDBType.Access;
                        }

                        connectionString = section.ConnectionString;
                        objDbProviderFactory = DbProviderFactories.GetFactory(strProviderName);
                    }
                }
                // The caller owns the returned open connection and must close it.
                DbConnection myConn = objDbProviderFactory.CreateConnection();
                myConn.ConnectionString = connectionString;
                myConn.Open();
                // Oracle sessions get a fixed date format, so date text in later statements on
                // this connection is read as DD/MM/YYYY HH24:MI:SS. The factory is already set at
                // this point, which PridalinExecuteQuery needs in order to create its command.
                if (myConn is OracleConnection)
                {
                    PridalinExecuteQuery("alter session set nls_date_format = 'DD/MM/YYYY HH24:MI:SS'", myConn);
                }
                return myConn;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        // Getting the PRIDALIN Connection for Web
        public static System.Data.Common.DbConnection GetConnectionusingConnectionString(String connectionString)
        {
            try
            {
                // The parameter named connectionString hides the static field of the same name.
                // The assignment below and the ConnectionString set after it therefore both use
                // the argument, and the static cache is left alone. The provider is fixed to
                // System.Data.SqlClient, and the factory and DBType change only when no factory
                // exists yet. Otherwise the existing factory, whatever its provider, creates the
                // connection.
                if (objDbProviderFactory == null)
                {
                    ConnectionStringSettings section = new ConnectionStringSettings("ConStr",connectionString,"System.Data.SqlClient");
                    if (section == null)
                    {
                        throw new Exception("connectionNameSecond doesnt exist.");
                    }
                    else
                    {
                        String strProviderName = section.ProviderName;
                        if (strProviderName.IndexOf("SqlClient") >= 0)
                        {
                            DBType = PridalinDBType.Sql;
                        }
                        else if (strProviderName.IndexOf("OracleClient") >= 0)
                        {
                            DBType = PridalinDBType.Oracle;
                        }
                        else
                        {
                            DBType = PridalinDBType.Access;
                        }

                        connectionString = section.ConnectionString;
                        objDbProviderFactory = DbProviderFactories.GetFactory(strProviderName);
                    }
                }
                // The connection is opened from the argument on every call, unlike
                // GetConnection(name), which reuses its cached string.
                DbConnection myConn = objDbProviderFactory.CreateConnection();
                myConn.ConnectionString = connectionString;
                myConn.Open();
                return myConn;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        // Getting the PRIDALIN Connection for Desktop
        public static System.Data.Common.DbConnection GetConnectionusingConnectionFile()
        {
            try
            {
                // Copies ConnectionNameUsingFile into the static connectionString, then opens it
                // through the overload below.
                connectionString = connectionNameUsingFile;                
                return GetConnectionusingConnectionFile(connectionString);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        // Getting the PRIDALIN Connection for Desktop
        public static System.Data.Common.DbConnection GetConnectionusingConnectionFile(String strConnectionString)
        {
            try
            {
                // Replaces the shared factory with OleDb on every call, so commands created
                // afterwards by GetTable or PridalinExecuteQuery are OleDb commands. DBType is not
                // changed here. GetTable later switches it to Access when the connection string
                // names a Jet or ACE provider.
                connectionString = strConnectionString;
                objDbProviderFactory = DbProviderFactories.GetFactory("System.Data.OleDb");
                DbConnection myConn = objDbProviderFactory.CreateConnection();
                myConn.ConnectionString = connectionString;
                myConn.Open();
                return myConn;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Getting the PRIDALIN Connection for Desktop
        public static System.Data.Common.DbConnection GetConnectionusingSecondConnectionFile()
        {
            try
            {
                // Copies ConnectionNameUsingFileSecond into the second cached string, then opens
                // it through the overload below.
                connectionStringSecond = connectionNameUsingFileSecond;
                return GetConnectionusingSecondConnectionFile(connectionStringSecond);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        // Getting the PRIDALIN Connection for Desktop
        public static System.Data.Common.DbConnection GetConnectionusingSecondConnectionFile(String strConnectionString)
        {
            try
            {
                connectionStringSecond = strConnectionString;
                // Sets only the second factory, which GetTableSecondConnection uses; the primary
                // factory and DBType stay as they were.
                objDbProviderFactorySecond = DbProviderFactories.GetFactory("System.Data.OleDb");
                DbConnection myConn = objDbProviderFactorySecond.CreateConnection();
                myConn.ConnectionString = connectionStringSecond;
                myConn.Open();
                return myConn;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static System.Data.Common.DbConnection GetSecondConnection(String connectionNameSecond)
        {
            try
            {
                // Uses the same caching as GetConnection(name), but for the second factory and
                // string. It does not touch DBType and does not apply the Oracle date setting.
                if (objDbProviderFactorySecond == null)
                {
                    ConnectionStringSettings section = ConfigurationManager.ConnectionStrings[connectionNameSecond];
                    if (section == null)
                    {
                        throw new Exception("ConnectionName doesnt exist.");
                    }
                    else
                    {
                        String strProviderName = section.ProviderName;
                        connectionStringSecond = section.ConnectionString;
                        objDbProviderFactorySecond = DbProviderFactories.GetFactory(strProviderName);
                    }
                }
                DbConnection myConnSecond = objDbProviderFactorySecond.CreateConnection();
                myConnSecond.ConnectionString = connectionStringSecond;
                myConnSecond.Open();
                return myConnSecond;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static System.Data.Common.DbConnection GetConnection()
        {
            // This choice decides the source for every helper that opens its own connection. MyLen
            // trims, so an AppPath of only spaces counts as blank and the configuration route is
            // used.
            if (Common.MyLen(appPath) > 0)
            {
                return GetConnectionusingConnectionFile();
            }
            else
            {
                return GetConnection(ConnectionName);
            }

        }

        public static System.Data.Common.DbConnection GetSecondConnection()
        {
            // Applies the same rule for the second connection, using AppPathSecond and
            // ConnectionNameSecond.
            if (Common.MyLen(appPathSecond) > 0)
            {
                return GetConnectionusingSecondConnectionFile();
            }
            else
            {
                return GetSecondConnection(ConnectionNameSecond);
            }

        }
        #region Functions

        #region "Index Create and check "
        /// <summary>
        /// The shorter overloads pass empty strings for the missing columns and for the Oracle
        /// name. A blank column ends the column list in the full overload.
        /// </summary>
        public static bool createindex(string tabname, string colname)
        {
            return createindex(tabname, colname, "");
        }

        public static bool createindex(string tabname, string colname, string colname2)
        {
            return createindex(tabname, colname, colname2, "");
        }
        public static bool createindex(string tabname, string colname, string colname2, string colname3)
        {
            return createindex(tabname, colname, colname2, colname3, "");
        }
        public static bool createindex(string tabname, string colname, string colname2, string colname3, string colname4)
        {
            return createindex(tabname, colname, colname2, colname3, colname4, "");
        }

        public static bool createindex(string tabname, string colname, string colname2, string colname3, string colname4, string STRINDEXNAMEincasefororacle)
        {
            bool success = false;
            string indname = "";
            // The index name is the trimmed table name joined to each non-blank column by
            // underscores. For example, table ORDERS with columns CODE and DT gives
            // ORDERS_CODE_DT. The columns are appended as given, without trimming.
            indname = tabname.Trim();
            try
            {
                if (MyLen(colname) > 0)
                {
                    indname = indname + "_" + colname;
                }
                if (MyLen(colname2) > 0)
                {
                    indname = indname + "_" + colname2;
                }
                if (MyLen(colname3) > 0)
                {
                    indname = indname + "_" + colname3;
                }
                if (MyLen(colname4) > 0)
                {
                    indname = indname + "_" + colname4;
                }
                // On Oracle, a non-blank explicit name replaces the built name entirely.
                if (DBType == PridalinDBType.Oracle)
                {
                    if (MyLen(STRINDEXNAMEincasefororacle) > 0)
                    {
                        indname = STRINDEXNAMEincasefororacle;
                    }
                }

                // The column count is chosen by the first blank among colname2, colname3 and
                // colname4, so a value in colname3 is ignored when colname2 is blank. Access wraps
                // each column in brackets and upper-cases it. On Access no existing index is
                // checked for or dropped first.
                if (DBType == PridalinDBType.Access)
                {
                    if (MyLen(colname2) == 0)
                    {
                        PridalinExecuteQuery("CREATE INDEX " + indname + " on " + tabname + "([" + colname.Trim().ToUpper() + "])");
                    }
                    else
                        if (MyLen(colname3) == 0)
                    {
                        PridalinExecuteQuery("CREATE INDEX " + indname + " on " + tabname + "([" + colname.Trim().ToUpper() + "], [" + colname2.Trim().ToUpper() + "])");
                    }
                    else
                            if (MyLen(colname4) == 0)
                    {
                        PridalinExecuteQuery("CREATE INDEX " + indname + " on " + tabname + "([" + colname.Trim().ToUpper() + "], [" + colname2.Trim().ToUpper() + "], [" + colname3.Trim().ToUpper() + "])");
                    }
                    else
                    {
                        PridalinExecuteQuery("CREATE INDEX " + indname + " on " + tabname + "([" + colname.Trim().ToUpper() + "], [" + colname2.Trim().ToUpper() + "], [" + colname3.Trim().ToUpper() + "], [" + colname4.Trim().ToUpper() + "])");
                    }
                }
                else if (DBType == PridalinDBType.Sql)
                {
                    // On SQL Server, an index found under the same name is dropped before it is
                    // created again, using the table.index form of DROP INDEX.
                    if (CheckforIndexinDatabase(tabname, indname))
                    {
                        PridalinExecuteQuery("DROP INDEX  " + tabname + "." + indname);
                    }

                    if (MyLen(colname2) == 0)
                    {
                        PridalinExecuteQuery("CREATE INDEX " + indname + " on " + tabname + "(" + colname + ")");
                    }
                    else
                        if (MyLen(colname3) == 0)
                    {
                        PridalinExecuteQuery("CREATE INDEX " + indname + " on " + tabname + "(" + colname + ", " + colname2 + ")");
                    }
                    else
                            if (MyLen(colname4) == 0)
                    {
                        PridalinExecuteQuery("CREATE INDEX " + indname + " on " + tabname + "(" + colname + ", " + colname2 + ", " + colname3 + ")");
                    }
                    else
                    {
                        PridalinExecuteQuery("CREATE INDEX " + indname + " on " + tabname + "(" + colname + ", " + colname2 + ", " + colname3 + ", " + colname4 + ")");
                    }
                }
                else if (DBType == PridalinDBType.Oracle)
                {
                    // On Oracle, an existing index of that name is rebuilt in place rather than
                    // recreated, so the column list passed here is not applied to it.
                    if (isindexexists(indname))
                    {                        
                        PridalinExecuteQuery(" ALTER INDEX " + indname + " REBUILD ");
                    }
                    else
                    {
                        if (MyLen(colname2) == 0)
                        {
                            string strquery = " CREATE INDEX " + indname + " on " + tabname + "(" + colname + ")";
                            PridalinExecuteQuery(strquery);
                        }
                        else
                            if (MyLen(colname3) == 0)
                        {
                            PridalinExecuteQuery("CREATE INDEX " + indname + " on " + tabname + "(" + colname + ", " + colname2 + ")");
                        }
                        else
                                if (MyLen(colname4) == 0)
                        {
                            PridalinExecuteQuery("CREATE INDEX " + indname + " on " + tabname + "(" + colname + ", " + colname2 + ", " + colname3 + ")");
                        }
                        else
                        {
                            PridalinExecuteQuery("CREATE INDEX " + indname + " on " + tabname + "(" + colname + ", " + colname2 + ", " + colname3 + ", " + colname4 + ")");
                        }
                    }
                }

                // This line is also reached when DBType matches none of the three branches; in
                // that case no statement runs.
                success = true;
            }
            catch (Exception ex)
            {
                // Failures are written to the query log and turned into a false result instead of
                // propagating.
                logquery("error in creating index " + ex.ToString());
                ex.ToString();
            }
            finally
            {
            }

            return success;
        }

        public static bool isindexexists(string strindexname)
        {
            // Only Oracle is queried, against user_indexes, with the name upper-cased and
            // apostrophes doubled. Every other DBType returns false.
            bool indexexists = false;
            if (DBType == PridalinDBType.Oracle)
            {
                DataTable dt = new DataTable();
                string qry = " SELECT index_name, index_type FROM user_indexes WHERE INDEX_NAME='" + strindexname.ToUpper().Replace("'", "''") + "'";
                dt = GetTable(qry, "oracletable", 0);
                if (dt != null && dt.Rows.Count > 0)
                {
                    indexexists = true;
                }
            }

            return indexexists;
        }

        public static bool CheckforIndexinSQL(String tablename, string indexname)
        {
            // count(1) always yields one row, so the decision rests on the count being above zero.
            // The sysindexes lookup filters on the index name.
            bool isfound = false;

            DataTable dt = new DataTable();
            String query2 = " Select count(1) from sysindexes where name ='" + MyCStr(indexname).Replace("'", "''") + "'";
            dt = GetTable(query2, "sqltable", 0);
            if (dt != null && dt.Rows.Count > 0 && MycInt(dt.Rows[0][0]) > 0)
            {
                isfound = true;
            }

            return isfound;

        }

        public static bool CheckforIndexinDatabase(String tablename, string indexname)
        {
            // Only the Sql DBType performs a lookup. Other kinds leave the result false, which
            // makes createindex skip its drop step.
            bool isfound = false;
            if (DBType == PridalinDBType.Access)
            {
            }
            if (DBType == PridalinDBType.Sql)
            {

            isfound=CheckforIndexinSQL(tablename,indexname);


            }

            return isfound;
        }


        #endregion


        #region "Other Utility Functions"
        public static string MyCStr(Object obj)
        {
            // Never throws. Null and DBNull come back as an empty string, and any conversion
            // failure is also mapped to an empty string.
            String str;
            try
            {
                str = Convert.ToString(obj);
                if (str == null)
                {
                    str = "";
                }
                return str;
            }
            catch
            {
                return "";
            }
        }

        public static Double MyCDbl(Object obj)
        {
            // Null gives 0 through Convert. Unparsable text such as "abc", DBNull or any other
            // failing conversion is caught and also gives 0. Infinity and NaN are replaced with 0,
            // so callers can do arithmetic on the result without special checks. Parsing uses the
            // current culture.
            Double dblRetVal;
            try
            {
                dblRetVal = Convert.ToDouble(obj);

                if (Double.IsInfinity(dblRetVal) || Double.IsNaN(dblRetVal) || Double.IsNegativeInfinity(dblRetVal) || Double.IsPositiveInfinity(dblRetVal))
                {
                    dblRetVal = 0.0d;
                }

                return dblRetVal;
            }
            catch
            {
                return 0.0d;
            }
        }

        public static decimal MyCDecimal(Object obj)
        {
            try
            {
                // TryParse screens the text and Parse then repeats the same conversion. "12.5"
                // returns 12.5, while blank or non-numeric text returns 0. Both calls use the
                // current culture.
                decimal dec = new decimal(0);

                if (decimal.TryParse(MyCStr(obj), out dec))
                {
                    return decimal.Parse(MyCStr(obj));
                }
                else
                {
                    return new decimal(0);
                }
            }
            catch
            {
                return new decimal(0);
            }
        }

        public static Int32 MycInt(Object obj)
        {
            // Convert.ToInt32 rounds doubles to the nearest even integer, so 2.5 gives 2 and 3.5
            // gives 4. The string "2.5" fails to parse, however, and like overflow, DBNull and
            // other failures it returns 0.
            Int32 intRetVal;
            try
            {
                intRetVal = Convert.ToInt32(obj);
                return intRetVal;
            }
            catch
            {
                return 0;
            }
        }

        public static DateTime MyCDate(Object obj)
        {
            // A null argument does not fail, because Convert returns DateTime.MinValue for it.
            // Unparsable text, DBNull and other failures return the 1900 fallback, which
            // GetPrintDate prints as blank. The fallback text itself is parsed with the current
            // culture.
            DateTime dtRetVal;
            try
            {
                dtRetVal = Convert.ToDateTime(obj);
                return dtRetVal;
            }
            catch
            {
                return Convert.ToDateTime("01/Jan/1900");
            }
        }
        public static DateTime MyCDate(object gDate, String expr)
        {
            DateTime dt;

            try
            {
                // Dates before the 1900 floor are raised to it. The value is then printed with
                // expr and parsed back, which keeps only the parts expr shows: with "dd/MMM/yyyy"
                // the time of day is dropped. The reparse uses the current culture, and any
                // failure returns the 1900 floor.
                dt = Convert.ToDateTime(gDate);
                if (dt < new DateTime(1900, 1, 1))
                {
                    dt = new DateTime(1900, 1, 1);
                }
                dt = Convert.ToDateTime(dt.ToString(expr));

                return dt;
            }
            catch (Exception ex)
            {
                return new DateTime(1900, 1, 1);
            }
        }

        public static DateTime GetDateStartTime(DateTime dt)
        {
            // Returns the same calendar date at midnight, usable as the lower bound of a whole-day
            // range.
            return new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0, 0);
        }

        public static DateTime GetDateEndTime(DateTime dt)
        {
            // Returns the same calendar date with the clock set to 23:59:59, the upper counterpart
            // of GetDateStartTime.
            return new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59, 99);
        }

        public static String DecryptString(String str)
        {
            String strOut;
            char[] array;
            Int32 itmp;
            char tmpChar;
            long lTmp;

            // Walks the input once. A backslash followed by a backslash, a dollar sign or a hash
            // emits a backslash, 'A' or 'e' and consumes both characters. Every other character,
            // including a lone or trailing backslash, is emitted with its code lowered by 3, so
            // code 100 becomes 97. A null argument throws on ToCharArray, and an empty one returns
            // an empty string.
            strOut = "";
            array = str.ToCharArray();

            for (itmp = 0; itmp <= (array.Length - 1); itmp++)
            {
                tmpChar = array[itmp];
                if (tmpChar == '\\')
                {
                    if ((itmp + 1) < array.Length)
                    {
                        char nextChar = array[itmp + 1];
                        if (nextChar == '\\')
                        {
                            strOut += "\\";
                            itmp += 1;
                        }
                        else if (nextChar == '$')
                        {
                            strOut += "A";
                            itmp += 1;
                        }
                        else if (nextChar == '#')
                        {
                            strOut += "e";
                            itmp += 1;
                        }
                        else
                        {
                            lTmp = Convert.ToInt32(tmpChar);
                            lTmp = lTmp - 3;
                            strOut = strOut + Convert.ToChar(lTmp);
                        }

                    }
                    else
                    {
                        lTmp = Convert.ToInt32(tmpChar);
                        lTmp = lTmp - 3;
                        strOut = strOut + Convert.ToChar(lTmp);
                    }
                }
                else
                {
                    lTmp = Convert.ToInt32(tmpChar);
                    lTmp = lTmp - 3;
                    strOut = strOut + Convert.ToChar(lTmp);
                }
            }
            return strOut;
        }

        public static Int32 MyLen(Object obj)
        {
            // Returns the length after trimming, so null, DBNull and whitespace-only values all
            // count as 0. Most blank checks in this class rely on it.
            return MyCStr(obj).Trim().Length;
        }
        public static string GetDateString(DateTime date)
        {
            // Access date literals are delimited by hashes and all others by single quotes. Both
            // use the dd/MMM/yyyy H:mm:ss pattern with the current culture's month abbreviation.
            string dt = "";
            if (DBType == PridalinDBType.Access)
            {
                dt = "#" + date.ToString("dd/MMM/yyyy H:mm:ss") + "#";
            }
            else
            {
                dt = "'" + date.ToString("dd/MMM/yyyy H:mm:ss") + "'";
            }

            return dt;

        }

        public static void logquery(String qry)
        {
            // The log path is test.txt under the web root during a request, testhost.txt in the
            // hosting application's folder when hosted without a request, and testhost.txt beside
            // the executable otherwise. The file is created when missing, and its attributes are
            // reset to Normal so a read-only flag does not block appending. Unlike logException,
            // this method lets I/O failures propagate to the caller.
            String strFilePath = "";
            if (System.Web.HttpContext.Current != null)
            {
                strFilePath = System.Web.HttpContext.Current.Server.MapPath("~/test.txt");
            }
            else if (System.Web.Hosting.HostingEnvironment.ApplicationPhysicalPath != null)
            {
                strFilePath = System.Web.Hosting.HostingEnvironment.ApplicationPhysicalPath + "\\testhost.txt";
            }
            else
            {
                strFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "testhost.txt");
            }
            if (!File.Exists(strFilePath))
            {
                File.AppendAllText(strFilePath, "");
            }
            File.SetAttributes(strFilePath, FileAttributes.Normal);
            FileStream fs = new FileStream(strFilePath, FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs);
            string msg = "";
            // Each entry is a blank line, a line with the timestamp and a marker, and then the
            // query text.
            msg = Environment.NewLine + DateTime.Now.ToString() + " ::  query " + Environment.NewLine;
            msg = msg + qry;
            sw.WriteLine(msg);
            sw.Flush();
            sw.Close();
            fs.Close();
        }
        #endregion

        #region "GetTable"
        public static DataTable GetTable(string query, string tableName, Int32 upper = 0)
        {
            // Passing no connection makes the overload below open one with GetConnection() and
            // close it afterwards.
            return GetTable(query, tableName, null, null, upper);
        }

        public static DataTable GetTable(string query, string tableName, System.Data.Common.DbConnection conn, System.Data.Common.DbTransaction trans, Int32 upper = 0)
        {
            System.Data.Common.DbConnection con = null;
            bool newOpenConn = false;

            try
            {
                // A supplied connection is used as-is and left open. Only a connection opened here
                // is closed in the finally block, so callers keep ownership of their own
                // connections.
                if (conn != null)
                {
                    con = conn;
                }
                else
                {
                    con = GetConnection();
                    newOpenConn = true;
                }


                // A Jet 4.0 .mdb or ACE 12.0 .accdb connection string switches the shared DBType
                // to Access. That changes the SQL built by later helpers such as UpdateTable and
                // iifcond.
                string tmpcon = con.ConnectionString.ToUpper();
                if ((tmpcon.Contains(".MDB") && tmpcon.Contains("JET.OLEDB.4.0")) || (tmpcon.Contains(".ACCDB") && tmpcon.Contains("ACE.OLEDB.12.0")))
                {
                    dbType = PridalinDBType.Access;
                }
                // Logging can come from either flag. When ISINDEBUGMODE is true and the
                // application DEBUG value is "Y", the query is written twice.
                if (ISINDEBUGMODE)
                {
                    logquery(query);
                }
                if (System.Web.HttpContext.Current != null)
                {
                    if (System.Web.HttpContext.Current.Application != null)
                    {

                        if (System.Web.HttpContext.Current.Application["DEBUG"] != null)
                        {
                            if (PRIDALINCompareString(MyCStr(System.Web.HttpContext.Current.Application["DEBUG"]), "Y") == PRIDALINCompareStringResult.PRIDALINCompareEqual)
                            {
                                logquery(query);
                            }
                        }
                    }
                }

                // Builds the shared factory from the connection's type when nothing has set it
                // yet. This lets GetTable work with a connection the caller made itself.
                if (objDbProviderFactory == null)
                {
                    objDbProviderFactory = GetProviderFactoryFromConnection(con);
                }
                DbCommand objCommand = objDbProviderFactory.CreateCommand();
                objCommand.CommandText = query;
                objCommand.Connection = con;
                objCommand.Transaction = trans;
                // CommandTimeout is in seconds, so a query may run for up to ten minutes before
                // the provider aborts it.
                objCommand.CommandTimeout = 600;
                DbDataReader dataReader = objCommand.ExecuteReader();
                DataTable retTable = new DataTable(tableName);
                retTable.Load(dataReader);

                // With upper set to 1, every column is renamed to its trimmed upper-case form, so
                // "Code" becomes "CODE". Any other value keeps the provider's names.
                if (upper == 1)
                {
                    foreach (DataColumn dc in retTable.Columns)
                    {
                        dc.ColumnName = AISUCase(dc.ColumnName);
                    }
                }
                return retTable;
            }
            catch (Exception ex)
            {
                // The failing query is written to the error log before the exception is thrown
                // again to the caller.
                logException(ex, query);
                throw ex;
            }
            finally
            {
                if (newOpenConn)
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// Function to get provider factory from connection,
        /// For the Connection Template based
        /// </summary>
        public static DbProviderFactory GetProviderFactoryFromConnection(DbConnection myConn)
        {
            // Maps the concrete connection class to its provider invariant name. Only the
            // SqlConnection branch also sets DBType, and any other connection class throws
            // "Provider not implemented".
            DbProviderFactory dpf = null;
            if (myConn is SqlConnection)
            {
                dpf = DbProviderFactories.GetFactory("System.Data.SqlClient");                
                DBType = PridalinDBType.Sql;
            }
            else if (myConn is OdbcConnection)
            {
                dpf = DbProviderFactories.GetFactory("System.Data.Odbc");                
            }
            else if (myConn is OleDbConnection)
            {
                dpf = DbProviderFactories.GetFactory("System.Data.OleDb");                
            }
            else if (myConn is OracleConnection)
            {
                dpf = DbProviderFactories.GetFactory("System.Data.OracleClient");                
            }
            else
            {
                throw (new Exception("Provider not implemented"));
            }

            return dpf;
        }

        public static DataTable GetTableFromSession(string query, string tableName, System.Data.Common.DbConnection conn, System.Data.Common.DbTransaction trans)
        {
            // With no connection passed, GetConnectionFromSession opens one from session values
            // and also sets the shared factory that the command below needs. When a connection is
            // passed, that factory must already exist from an earlier call. A connection opened
            // here is closed in the finally block.
            System.Data.Common.DbConnection con = null;
            bool newOpenConn = false;
            try
            {
                if (conn != null)
                {
                    con = conn;
                }
                else
                {
                    con = GetConnectionFromSession();
                    newOpenConn = true;
                }

                DbCommand objCommand = objDbProviderFactory.CreateCommand();
                objCommand.CommandText = query;
                objCommand.Connection = con;
                objCommand.Transaction = trans;
                DbDataReader dataReader = objCommand.ExecuteReader();
                DataTable retTable = new DataTable(tableName);
                retTable.Load(dataReader);
                return retTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (newOpenConn)
                {
                    con.Close();
                }
            }
        }

        public static DataTable GetTableFromSessionSecond(string query, string tableName, System.Data.Common.DbConnection conn, System.Data.Common.DbTransaction trans)
        {
            // Follows the same flow, but opens the connection from the SECOND session keys.
            // GetConnectionFromSessionSecond replaces the primary shared factory, and that factory
            // is the one used for the command here.
            DbConnection con = null;
            bool newOpenConn = false;
            try
            {
                if (conn != null)
                {
                    con = conn;
                }
                else
                {
                    con = GetConnectionFromSessionSecond();
                    newOpenConn = true;
                }

                DbCommand objCommand = objDbProviderFactory.CreateCommand();
                objCommand.CommandText = query;
                objCommand.Connection = con;
                objCommand.Transaction = trans;
                DbDataReader dataReader = objCommand.ExecuteReader();
                DataTable retTable = new DataTable(tableName);
                retTable.Load(dataReader);
                return retTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (newOpenConn)
                {
                    con.Close();
                }
            }
        }

        public static System.Data.Common.DbConnection GetConnectionFromSession()
        {
            // Reads the connection string and the provider invariant name from session. A blank
            // string redirects to ERRORPAGE, and the one-argument Response.Redirect ends the
            // response, so the following lines do not run in a normal request. It requires a live
            // HttpContext with session state, and each call replaces the shared primary factory.
            HttpContext cur = HttpContext.Current;
            string str = MyCStr(cur.Session[DATABASE]);
            if (MyLen(str) == 0)
            {
                cur.Response.Redirect(ERRORPAGE);
            }
            objDbProviderFactory = DbProviderFactories.GetFactory(MyCStr(cur.Session[PROVIDERNAME]));
            DbConnection objMyConn = objDbProviderFactory.CreateConnection();
            objMyConn.ConnectionString = str;
            objMyConn.Open();
            return objMyConn;
        }

        public static System.Data.Common.DbConnection GetConnectionFromSessionSecond()
        {
            // Works like GetConnectionFromSession but reads DATABASESECOND and PROVIDERNAMESECOND.
            // It still stores the factory in the primary objDbProviderFactory field, not the
            // second one.
            HttpContext cur = HttpContext.Current;
            string str = MyCStr(cur.Session[DATABASESECOND]);
            if (MyLen(str) == 0)
            {
                cur.Response.Redirect(ERRORPAGE);
            }
            objDbProviderFactory = DbProviderFactories.GetFactory(MyCStr(cur.Session[PROVIDERNAMESECOND]));
            DbConnection objMyConn = objDbProviderFactory.CreateConnection();
            objMyConn.ConnectionString = str;
            objMyConn.Open();
            return objMyConn;
        }

        public static DataTable GetTableSecondConnection(string query, string tableName, System.Data.Common.DbConnection conn, System.Data.Common.DbTransaction trans)
        {
            // Creates its command from the second factory, which GetSecondConnection or the second
            // file route must have set. A connection opened here through GetSecondConnection() is
            // closed in the finally block; a supplied one is left open.
            DbConnection con = null;
            bool newOpenConn = false;
            try
            {
                if (conn != null)
                {
                    con = conn;
                }
                else
                {
                    con = GetSecondConnection();
                    newOpenConn = true;
                }
                DbCommand objCommand = objDbProviderFactorySecond.CreateCommand();
                objCommand.CommandText = query;
                objCommand.Connection = con;
                objCommand.Transaction = trans;
                DbDataReader dataReader = objCommand.ExecuteReader();
                DataTable retTable = new DataTable(tableName);
                retTable.Load(dataReader);
                return retTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (newOpenConn)
                {
                    con.Close();
                }
            }
        }
        #endregion

        #region "CanBeDeleted"
        public static bool IsTableExists(string tableName, DbConnection conn, DbTransaction trans)
        {
            // Probes the table with a query that returns no rows. Success means the table could be
            // read, and any exception, whatever its cause, is reported as false. The shared
            // factory and an open connection are preconditions.
            try
            {
                string query = "select 1 from " + tableName + " where 1=2";
                DbCommand objCommand = objDbProviderFactory.CreateCommand();
                objCommand.CommandText = query;
                objCommand.Connection = conn;
                objCommand.Transaction = trans;
                objCommand.ExecuteScalar();
                return true;
            }
            catch (Exception ex)
            {

                return false;
            }

        }
        #endregion

        #region "Execute Query"
        /// <summary>
        /// These overloads fill the missing connection or transaction with null. A null connection
        /// makes the main overload open and close its own.
        /// </summary>
        public static Boolean PridalinExecuteQuery(string Query)
        {
            return PridalinExecuteQuery(Query, null, null);
        }
        public static Boolean PridalinExecuteQuery(string Query, DbTransaction Trans)
        {
            return PridalinExecuteQuery(Query, null, Trans);
        }
        public static Boolean PridalinExecuteQuery(string Query, DbConnection Conn)
        {
            return PridalinExecuteQuery(Query, Conn, null);
        }

        public static Boolean PridalinExecuteQuery(string Query, DbConnection Cn, DbTransaction Trans)
        {
            Boolean success = false;
            bool newOpenConn = false;
            DbConnection con = null;
            try
            {
                // Runs a statement that returns no rows. When no connection is passed, it opens
                // one via GetConnection() and closes it in the finally block. A passed connection
                // that is not open is opened here and left open afterwards.
                if (Cn != null)
                {
                    con = Cn;
                }
                else
                {
                    con = GetConnection();
                    newOpenConn = true;
                }

                // A non-null shared _Trans overrides the Trans argument, so every statement run
                // through this method joins that transaction while it is set.
                if (_Trans != null)
                {
                    Trans = _Trans;
                }

                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }


                // Only the application-level DEBUG flag triggers logging here; this method does
                // not check ISINDEBUGMODE.
                if (System.Web.HttpContext.Current != null)
                {
                    if (System.Web.HttpContext.Current.Application != null)
                    {

                        if (System.Web.HttpContext.Current.Application["DEBUG"] != null)
                        {
                            if (PRIDALINCompareString(MyCStr(System.Web.HttpContext.Current.Application["DEBUG"]), "Y") == PRIDALINCompareStringResult.PRIDALINCompareEqual)
                            {
                                logquery(Query);
                            }
                        }
                    }
                }
                // The shared factory must already be set. GetConnection() sets it, but a
                // caller-supplied connection relies on an earlier call having done so.
                DbCommand objCommand = objDbProviderFactory.CreateCommand();
                objCommand.Transaction = Trans;
                objCommand.CommandText = Query;
                objCommand.Connection = con;
                objCommand.ExecuteNonQuery();
                // The result is true on success. A failure never returns false, because the catch
                // logs the query and throws again.
                success = true;
                return success;
            }
            catch (Exception ex)
            {
                success = false;
                logException(ex, Query);

                throw ex;
            }
            finally
            {
                if (newOpenConn)
                {
                    con.Close();
                }
            }
        }
        #endregion

        #region "Update stored procedures"
        public static Boolean UpdateTable(string tableName, ColumnDataCollection objColumnDataCollection, PridalinUpdateTableType updateTableType, string whereClause, System.Data.Common.DbConnection conn, System.Data.Common.DbTransaction trans = null)
        {
            // Builds an INSERT or an UPDATE from the column collection and runs it. returnValue
            // does not hold the result. It marks that this call opened the connection itself,
            // which controls the rollback, commit and close steps below.
            Boolean returnValue = false;
            System.Data.Common.DbConnection tmpconn = null;
            string query = "";
            
            try
            {
                if (conn != null)
                {
                    tmpconn = conn;
                }
                else
                {
                    tmpconn = GetConnection();
                    returnValue = true;
                }

                // Reads an empty result set with the table's columns to learn each column's data
                // type. Every field in the collection must be one of those columns; otherwise an
                // exception naming the column is thrown before any statement runs.
                DataTable tab = GetTable("select * from " + tableName + " where 1=2", tableName, tmpconn, trans, 0);
                // Any update type other than Insert takes the UPDATE branch below.
                if (updateTableType == PridalinUpdateTableType.Insert)
                {
                    string strColumns = "";
                    string strValues = "";

                    foreach (clsColumnData colData in objColumnDataCollection)
                    {
                        if (tab.Columns.Contains(colData.FieldName))
                        {
                            DataColumn dCol = tab.Columns[colData.FieldName];
                            if (MyLen(strColumns) > 0)
                            {
                                strColumns = strColumns + ", ";
                            }
                            // Access names are bracketed as given. Every other database gets the
                            // field name upper-cased inside double quotes.
                            if (dbType == PridalinDBType.Access)
                            {
                                strColumns = strColumns + "[" + colData.FieldName + "]";
                            }
                            else
                            {
                                strColumns = strColumns + "\"" + colData.FieldName.ToUpper() + "\"";
                            }

                            if (MyLen(strValues) > 0)
                            {
                                strValues = strValues + ", ";
                            }
                            string dbval = "";

                            Type strType = dCol.DataType;
                            // A null value becomes the keyword Null. DateTime columns become a
                            // quoted dd/MMM/yyyy HH:mm string, or the raw value between hashes on
                            // Access. A date whose year is before 1900, such as DateTime.MinValue,
                            // is written as null.
                            if (colData.Value == null)
                            {
                                dbval = "Null";
                            }
                            else
                            {
                                if (strType.Name == "DateTime")
                                {
                                    if (dbType == PridalinDBType.Access)
                                    {
                                        dbval = "#" + colData.Value + "#";
                                    }
                                    else
                                    {
                                        DateTime dt = MyCDate(colData.Value);
                                        dbval = "'" + GetPrintDate_forQuery(dt) + "'";
                                        if (dt.Year < 1900)
                                        {
                                            dbval = " null ";
                                        }
                                    }
                                }
                                else
                                    if (strType.Name == "Double" || strType.Name == "Int32" || strType.Name == "Byte" || strType.Name == "Float" || strType.Name == "Decimal")
                                    {
                                        // Numeric column types go through MyCDbl, so unparsable
                                        // input is written as 0. The value appears unquoted in the
                                        // SQL; for example, "12.50" becomes 12.5.
                                        dbval = MyCStr(MyCDbl(colData.Value));
                                    }
                                    else
                                    {
                                        // Text is quoted with its apostrophes doubled. On SQL
                                        // Server, isUnicode adds the N prefix, and a blank value
                                        // with nullifBlank set is stored as Null instead of an
                                        // empty string.
                                        String strInsertString = MyCStr(colData.Value);
                                        strInsertString = strInsertString.Replace("'", "''");
                                        dbval = "'" + strInsertString + "'";
                                        if (dbType == PridalinDBType.Sql)
                                        {
                                            if (colData.isUnicode)
                                            {
                                                dbval = "N" + dbval;
                                            }
                                  }

                                        if (MyLen(MyCStr(colData.Value)) == 0)
                                        {
                                            if (colData.nullifBlank)
                                            {
                                                dbval = "Null";
                                            }
                                        }

                                    }
                            }
                            strValues = strValues + dbval;
                        }
                        else
                        {
                            throw new Exception("Column " + colData.FieldName + " is not present in table " + tableName);
                        }
                    }
                    // Yields statements shaped like: Insert into T ("A", "B")  values (1, 'x').
                    strValues = " values (" + strValues + ")";
                    strColumns = " (" + strColumns + ") ";
                    query = "Insert into " + tableName + strColumns + strValues;

                }
                else
                {
                    // UPDATE builds a comma-separated list of column=value pairs. The counter i
                    // keeps a separator off the first pair, giving for example SET  "NAME"='x',
                    // "RATE"=5.
                    String strCol = " ";
                    int i = 0;
                    foreach (clsColumnData colData in objColumnDataCollection)
                    {
                        if (tab.Columns.Contains(colData.FieldName))
                        {
                            DataColumn dCol = tab.Columns[colData.FieldName];
                            if (i != 0)
                            {
                                if (MyLen(strCol) > 0)
                                {
                                    strCol = strCol + ", ";
                                }
                            }
                            i++;
                            if (dbType == PridalinDBType.Access)
                            {
                                strCol = strCol + "[" + colData.FieldName + "]";
                            }
                            else
                            {
                                strCol = strCol + "\"" + colData.FieldName.ToUpper() + "\"";
                            }
                            string dbval = "";

                            if (colData.Value == null)
                            {
                                dbval = "Null";
                            }
                            else
                            {
                                Type strType = dCol.DataType;
                                if (strType.Name == "DateTime")
                                {
                                    if (dbType == PridalinDBType.Access)
                                    {
                                        dbval = "#" + colData.Value + "#";
                                    }
                                    else
                                    {
                                        DateTime dt = MyCDate(colData.Value);
                                        dbval = "'" + GetPrintDate_forQuery(dt) + "'";
                                        if (dt.Year < 1900)
                                        {
                                            dbval = " null ";
                                        }
                                    }
                                }
                                else
                                    if (strType.Name == "Double" || strType.Name == "Int32" || strType.Name == "Byte" || strType.Name == "Float" || strType.Name == "Decimal")
                                    {
                                        dbval = MyCStr(MyCDbl(colData.Value));
                                    }
                                    else
                                    {
                                        String strInsertString = MyCStr(colData.Value);
                                        strInsertString = strInsertString.Replace("'", "''");
                                        dbval = "'" + strInsertString + "'";
                                        if (dbType == PridalinDBType.Sql)
                                        {
                                            if (colData.isUnicode)
                                            {
                                                dbval = "N" + dbval;
                                            }
                                        }
                                        if (MyLen(MyCStr(colData.Value)) == 0)
                                        {
                                            if (colData.nullifBlank)
                                            {
                                                dbval = "Null";
                                            }
                                        }


                                    }
                            }
                            strCol = strCol + "=" + dbval;
                        }
                        else
                        {
                            throw new Exception("Column " + colData.FieldName + " is not present in table " + tableName);
                        }
                    }


                    // whereClause is appended unchanged after the where keyword, so the caller
                    // supplies the complete condition.
                    query = "update " + tableName + " SET " + strCol + " where " + whereClause;
                }



                // I_LOG_DONE stops ISINDEBUGMODE from writing the same query a second time when
                // the application DEBUG flag has already logged it.
                bool I_LOG_DONE = false;
                if (System.Web.HttpContext.Current != null)
                {
                    if (System.Web.HttpContext.Current.Application != null)
                    {

                        if (System.Web.HttpContext.Current.Application["DEBUG"] != null)
                        {
                            if (PRIDALINCompareString(MyCStr(System.Web.HttpContext.Current.Application["DEBUG"]), "Y") == PRIDALINCompareStringResult.PRIDALINCompareEqual)
                            {
                                logquery(query);
                                I_LOG_DONE = true;
                            }
                        }
                    }
                }

                if (ISINDEBUGMODE && (!I_LOG_DONE))
                {
                    logquery(query);
                }


                // Uses the shared factory, which GetTable above has already set if it was still
                // null.
                DbCommand objCommand = objDbProviderFactory.CreateCommand();
       
                objCommand.Connection = tmpconn;
                objCommand.Transaction = trans;

                objCommand.CommandText = query;

                objCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
		// Rollback happens only when this call opened the connection and a transaction was passed.
		// A caller that owns the connection handles its own transaction.
		if(returnValue && trans != null)
		{
			trans.Rollback();
		}
                logException(ex, query);

                throw ex;
            }
            finally
            {
                // When this call opened the connection, the finally block commits a passed
                // transaction and then closes the connection.
                if (returnValue)
                {
                    if (trans != null)
                    {
                        trans.Commit();
                    }
                    tmpconn.Close();
                }
            }
        }

        public static Boolean UpdateImage(string colname, Byte[] image, string tableName, PridalinUpdateTableType updateTableType, string whereClause, System.Data.Common.DbConnection conn, System.Data.Common.DbTransaction trans)
        {
            // Writes a byte array into one column through a named parameter, so the binary value
            // is not embedded in the SQL text. The where clause is appended after a condition that
            // is always true, so a blank whereClause updates every row. Sql uses @name with a
            // SqlParameter and Oracle uses an OracleParameter. The caller supplies the connection,
            // which must be open.
            string query = "";
            string strColumns = "";

            string checkValidity = " where 1=1 ";
            if (MyLen(whereClause) > 0)
            {
                checkValidity = checkValidity + " and " + whereClause;
            }

            DbCommand objCommand = objDbProviderFactory.CreateCommand();
            if (dbType == PridalinDBType.Oracle)
                objCommand.CommandText = "update " + tableName + " set " + colname + " =: @" + colname + checkValidity;
            else if (dbType == PridalinDBType.Sql)
                objCommand.CommandText = "update " + tableName + " set " + colname + " =@" + colname + checkValidity;
            else if (dbType == PridalinDBType.Access)
            {
            }
            DbParameter dbParam = null;
            if (dbType == PridalinDBType.Sql)
            {
                dbParam = new SqlParameter();
            }
            else if (dbType == PridalinDBType.Oracle)
            {
                dbParam = new OracleParameter();
            }

            dbParam.ParameterName = colname;
            dbParam.Direction = ParameterDirection.Input;
            dbParam.Value = image;
            objCommand.Parameters.Add(dbParam);


            objCommand.Connection = conn;
            objCommand.Transaction = trans;

            objCommand.ExecuteNonQuery();

            return true;
        }
        #endregion

        #region "Error log"

        public static String MyAlertBox(String err)
        {
            // Returns a javascript: URL that shows err in an alert box. JavaScriptStringEncode
            // escapes quotes, backslashes and control characters inside the message.
            string msgbox = "javascript:alert('" + HttpUtility.JavaScriptStringEncode(err) + "');";
            return (msgbox);
        }

        public static void logException(Exception ex)
        {
            logException(ex, "");
        }

        public static void logException(Exception ex, string data)
        {
            // Picks the same file as logquery inside web contexts, but outside them writes
            // errorWeb.txt in the Windows Forms startup folder. The file is not created when
            // missing: SetAttributes then throws and the empty catch discards the exception. Every
            // other I/O failure is discarded the same way, so logging never throws to the caller.
            String strFilePath = "";
            if (System.Web.HttpContext.Current != null)
            {
                strFilePath = System.Web.HttpContext.Current.Server.MapPath("~/test.txt");
            }
            else if (System.Web.Hosting.HostingEnvironment.ApplicationPhysicalPath != null)
            {
                strFilePath = System.Web.Hosting.HostingEnvironment.ApplicationPhysicalPath + "\\testhost.txt";
            }
            else
            {
                strFilePath = System.Windows.Forms.Application.StartupPath + @"\errorWeb.txt";
            }
            try
            {
                if (MyLen(strFilePath) > 0)
                {
                    File.SetAttributes(strFilePath, FileAttributes.Normal);
                    FileStream fs = new FileStream(strFilePath, FileMode.Append, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    string msg = "";
                    msg = Environment.NewLine + DateTime.Now.ToString() + " :: Error in query " + Environment.NewLine;
                    msg = msg + data + Environment.NewLine;
                    msg = msg + ex.Message;
                    msg = msg + Environment.NewLine + ex.StackTrace;
                    // Appends each nested inner exception's message and stack trace, outermost
                    // first.
                    Exception InnerEx = ex.InnerException;
                    while (InnerEx != null)
                    {
                        msg = msg + Environment.NewLine + InnerEx.Message;
                        msg = msg + Environment.NewLine + InnerEx.StackTrace;
                        InnerEx = InnerEx.InnerException;
                    }

                    sw.WriteLine(msg);
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }

            }
            catch (Exception EX)
            {
            }
        }
        #endregion

        #region "myformat NEW"

        /// <summary>
        /// These overloads fill in the defaults: no Dr/Cr suffix, zero shown, no width limit (0),
        /// two decimal places, Indian grouping and rounding to fit.
        /// </summary>
        public static string myformat(Object chamt)
        {
            return myformat(chamt, false);
        }

        public static string myformat(Object chamt, Boolean showdc)
        {
            return myformat(chamt, showdc, true);
        }

        public static string myformat(Object chamt, Boolean showdc, Boolean showzero)
        {
            return myformat(chamt, showdc, showzero, 0);
        }

        public static string myformat(Object chamt, Boolean showdc, Boolean showzero, Int32 nochar)
        {
            return myformat(chamt, showdc, showzero, nochar, 2);
        }

        public static string myformat(Object chamt, Boolean showdc, Boolean showzero, Int32 nochar, Int32 DECIMALPLACES)
        {
            return myformat(chamt, showdc, showzero, nochar, DECIMALPLACES, true, true);
        }

        /// <summary>
        /// Uses the same defaults as the short myformat overloads, but with a chosen number of
        /// decimal places.
        /// </summary>
        public static string showNumericuptoNDecimalPlaces(Object chamt, Int32 DECIMALPLACES)
        {
            return myformat(chamt, false, true, 0, DECIMALPLACES, true, true);
        }

        public static string PridalinDBLenTrim(string aiscloName)
        {
            // Returns an SQL expression for the trimmed length of a column, yielding 0 for null.
            // Oracle uses NVL, length and Trim, SQL Server uses len, rtrim and isnull, and other
            // kinds get an iif built by iifcond. For column C on Sql the result is
            // len(rtrim(isnull(C,''))) .
            string strDB_LEN_TRIM ="";
            if (dbType == PridalinDBType.Oracle)
            {
                strDB_LEN_TRIM =" NVL(length(Trim(NVL(" + aiscloName + ",''))),0) ";
            }
            else if (dbType == PridalinDBType.Sql)
            {
                strDB_LEN_TRIM =" len(rtrim(isnull(" + aiscloName + ",''))) ";
            }
            else
            {
                strDB_LEN_TRIM = iifcond(" isnull(" + aiscloName + ") ", "0", " len(rtrim(" + aiscloName + "))");
            }

            return strDB_LEN_TRIM;
        }



        public static string myformat(Object chamt, Boolean showdc, Boolean showzero, Int32 noOfcharacter, Int32 DECIMALPLACES, Boolean IndianCommaStyle, Boolean RoundAccordNoChar)
        {
            // Formats an amount as text with group separators and fixed decimals. Zero is handled
            // first. Otherwise the rounded value is split at '.' into integer and fraction parts,
            // the fraction is padded with zeros up to DECIMALPLACES, and commas are inserted into
            // the integer part. The sign is taken off the digits and added back at the end, as a
            // leading minus or, with showdc, as a Dr or Cr suffix. Splitting on '.' assumes the
            // current culture prints doubles with a dot.
            Double amt = 0;

            String retval = "";

            amt = MyCDbl(chamt);

            StringBuilder integral = new StringBuilder();

            StringBuilder fractional = new StringBuilder();

            string strRetVal = MyCStr(amt);

            int caliNoOfCharacter = noOfcharacter;

            // A width of 0 means unlimited. It is handled as 100 characters, and the result is
            // trimmed at the end.
            if (noOfcharacter == 0)
            {
                caliNoOfCharacter = 100;
            }

            double round = 0.0d;

            string strFormat = "";

            round = Math.Round(amt, DECIMALPLACES);

            // For zero, showzero produces "0", which is expanded later to 0.00 for two places.
            // Otherwise the method returns a blank field: width minus DECIMALPLACES spaces, a dot,
            // and DECIMALPLACES spaces. For width 10 and two places that is eight spaces, a dot
            // and two spaces.
            if (amt == 0)
            {
                if (showzero)
                {
                    strFormat = "0";
                }
                else
                {
                    for (int i = 0; i < (caliNoOfCharacter - DECIMALPLACES); i++)
                    {
                        strFormat += " ";
                    }
                    if (DECIMALPLACES > 0)
                    {
                        strFormat += ".";
                    }
                    for (int i = 0; i < DECIMALPLACES; i++)
                    {
                        strFormat += " ";
                    }

                }
            }
            else
            {
                int amtLen = MyLen(strRetVal);

                char[] charArray;

                charArray = new char[] { '.' };

                string[] strValue = strRetVal.Split(charArray);
                int integerValue = MycInt(strValue[0]);
                // The integer part is made positive, so its digit count and grouping ignore the
                // minus sign.
                int integerValueForActualLength = (amt < 0) ? (integerValue * -1) : integerValue;
                 
                int integralPLaces = MyLen(integerValueForActualLength);

                string fractionalValue = "";
                int fractionalPLaces = 0;
                if (strValue.Length > 1)
                {
                    if (MyLen(strValue[1]) > 0)
                    {
                        fractionalValue = strValue[1];
                        fractionalPLaces = MyLen(fractionalValue);
                    }
                }

                // When the integer part has more digits than the width allows, the whole field
                // becomes hashes; for example, 12345 with width 3 gives ###.
                if (caliNoOfCharacter < integralPLaces)
                {
                    StringBuilder printHash = new StringBuilder();
                    for (int i = 0; i < caliNoOfCharacter; i++)
                    {
                        printHash.Append("#");
                    }
                    strFormat = printHash.ToString();
                }
                else
                {
                    int strRoundLength = MyLen(MyCStr(round));

                    // With RoundAccordNoChar false, a rounded value longer than the width also
                    // becomes hashes. The default overloads pass true, so they always take the
                    // rounding path.
                    if (strRoundLength <= caliNoOfCharacter || (RoundAccordNoChar))
                    {

                       
                        charArray = new char[] { '.' };

                        string[] strRoundValue = MyCStr(round).Split(charArray);
                        int integerRoundValue = MycInt(strRoundValue[0]);
                        int integerRoundValueForActualLength = (amt < 0) ? (integerRoundValue * -1) : integerRoundValue;

                        int integralRoundPLaces = MyLen(integerRoundValueForActualLength);

                        string fractionalRoundValue = "";
                        int fractionalRoundPLaces = 0;
                        if (strRoundValue.Length > 1)
                        {
                            if (MyLen(strRoundValue[1]) > 0)
                            {
                                fractionalRoundValue = strRoundValue[1];
                                fractionalRoundPLaces = MyLen(fractionalRoundValue);
                            }
                        }
                        // Pads the fraction with zeros. For example, 0.5 with two places rounds to
                        // 0.5, the fraction pads to 50, and the result is 0.50.
                        if (caliNoOfCharacter > (fractionalRoundPLaces + integralRoundPLaces))
                        {
                            if (fractionalRoundPLaces < DECIMALPLACES)
                            {
                                for (int i = 0; i < (DECIMALPLACES - fractionalRoundPLaces); i++)
                                {
                                    fractionalRoundValue += "0";
                                }
                            }
                        }

                        string string1K = ",";
                        integral = new StringBuilder();
                        integral.Append(integerRoundValueForActualLength);

                        fractional = new StringBuilder();
                        fractional.Append(fractionalRoundValue);

                        // The first comma goes three digits from the right. Indian style then adds
                        // one every two digits further left, and otherwise every three. For
                        // 1234567 the first comma gives 1234,567; Indian style continues to
                        // 12,34,567 and Western style to 1,234,567.
                        if (integralRoundPLaces > 3)
                        {
                            int placeToInsert = integralRoundPLaces - 3;
                            integral.Insert(placeToInsert, string1K);
                            if (IndianCommaStyle)
                            {
                                for (int i = 2; i < placeToInsert; )
                                {
                                    if (IndianCommaStyle)
                                    {
                                        placeToInsert -= 2;
                                    }
                                    integral.Insert(placeToInsert, string1K);
                                }
                            }
                            else
                            {
                                for (int i = 3; i < placeToInsert; )
                                {
                                    placeToInsert -= 3;
                                    integral.Insert(placeToInsert, string1K);
                                }
                            
                            }
                        }
                    }
                    else
                    {
                        StringBuilder printHash = new StringBuilder();
                        for (int i = 0; i < (caliNoOfCharacter); i++)
                        {
                            printHash.Append("#");
                        }
                        strFormat = printHash.ToString();
                    }

                }
            }

            if (noOfcharacter == 0)
            {
                strFormat = strFormat.Trim();
            }
            // Blank and hash results leave here as they are. Every other path is rebuilt below
            // from the integral and fractional parts.
            if ((amt == 0 && !showzero) || strFormat.IndexOf('#') >= 0)
            {
                return strFormat;   // blanks for a hidden zero, hashes for a value wider than noOfcharacter
            }

            string tststrFormat = strFormat;
            tststrFormat = tststrFormat.Replace(",", "");
            if (Math.Abs(MyCDbl(tststrFormat) - MyCDbl(chamt)) > 1.0d)
            {
                strFormat = "###";
            }
           

            string showAmtOnly = "";
            // With showdc, the sign goes into a suffix: negative amounts end in Cr and all others,
            // zero included, end in Dr. Without showdc, a negative amount gets a leading minus.
            if (showdc)
            {
                retval = "";
                if (round < 0)
                {
                    round = -round;
                    showAmtOnly = "Cr";
                }
                else
                {
                    showAmtOnly = "Dr";
                }
            }
            else
            {
                if (round < 0)
                {
                    round = -round;
                    retval = "-";
                }
            }

            // Empty parts are filled in, so a shown zero with two places becomes 0.00, or 0.00Dr
            // with showdc set.
            if (String.IsNullOrWhiteSpace(integral.ToString()))
            {
                integral.Append("0");
            }
            if (String.IsNullOrWhiteSpace(fractional.ToString()))
            {
                fractional.Append(new string('0', DECIMALPLACES));
            }
            string afterStrRetVal = integral.ToString();

            if (DECIMALPLACES > 0)
            {
                afterStrRetVal += "." + fractional.ToString();
            }

            // Assembles the final text. For -1234567.891 with two places and Indian grouping the
            // result is -12,34,567.89, or 12,34,567.89Cr with showdc.
            if (showdc)
            {
                strFormat = afterStrRetVal + showAmtOnly;
            }
            else
            {
                strFormat = retval + afterStrRetVal;
            }

            return strFormat;
        }

        private static int convertDBtype(string str)
        {
            // Maps a type name, trimmed and upper-cased, to a small code. The codes are 1 string,
            // 2 integer types, 3 DateTime, 4 FLOAT, 5 double, 6 char, 7 varchar, 8 byte array, and
            // 9 single or decimal. Any other name gives 0.
            int functionReturnValue;

            switch (str.Trim().ToUpper())
            {
                case "STRING":
                    functionReturnValue = 1;
                    return functionReturnValue;
                case "SYSTEM.STRING":
                    functionReturnValue = 1;
                    return functionReturnValue;
                case "INTEGER":
                    functionReturnValue = 2;
                    return functionReturnValue;
                case "SYSTEM.INTEGER":
                    functionReturnValue = 2;
                    return functionReturnValue;
                case "INT32":
                    functionReturnValue = 2;
                    return functionReturnValue;
                case "SYSTEM.INT32":
                    functionReturnValue = 2;
                    return functionReturnValue;
                case "INT16":
                    functionReturnValue = 2;
                    return functionReturnValue;
                case "SYSTEM.INT16":
                    functionReturnValue = 2;
                    return functionReturnValue;
                case "INT64":
                    functionReturnValue = 2;
                    return functionReturnValue;
                case "SYSTEM.INT64":
                    functionReturnValue = 2;
                    return functionReturnValue;
                case "DATETIME":
                    functionReturnValue = 3;
                    return functionReturnValue;
                case "SYSTEM.DATETIME":
                    functionReturnValue = 3;
                    return functionReturnValue;
                case "FLOAT":
                    functionReturnValue = 4;
                    return functionReturnValue;
                case "SYSTEM.FLOAT":
                    functionReturnValue = 4;
                    return functionReturnValue;
                case "DOUBLE":
                    functionReturnValue = 5;
                    return functionReturnValue;
                case "SYSTEM.DOUBLE":
                    functionReturnValue = 5;
                    return functionReturnValue;
                case "CHAR":
                    functionReturnValue = 6;
                    return functionReturnValue;
                case "SYSTEM.CHAR":
                    functionReturnValue = 6;
                    return functionReturnValue;
                case "VARCHAR":
                    functionReturnValue = 7;
                    return functionReturnValue;
                case "SYSTEM.VARCHAR":
                    functionReturnValue = 7;
                    return functionReturnValue;
                case "BYTE[]":
                    functionReturnValue = 8;
                    return functionReturnValue;
                case "SYSTEM.BYTE[]":
                    functionReturnValue = 8;
                    return functionReturnValue;
                case "SINGLE":
                    functionReturnValue = 9;
                    return functionReturnValue;
                case "SYSTEM.SINGLE":
                    functionReturnValue = 9;
                    return functionReturnValue;
                case "SYSTEM.DECIMAL":
                    functionReturnValue = 9;
                    return functionReturnValue;
                case "DECIMAL":
                    functionReturnValue = 9;
                    return functionReturnValue;
            }

            functionReturnValue = 0;

            return functionReturnValue;
        }
        public static String GetPrintDate_forQuery(DateTime IDate)
        {
            // Dates at or after the start of 2099 are pinned to 23:59 on the first day of 2099.
            // The result uses the dd/MMM/yyyy HH:mm pattern, so seconds are dropped from query
            // literals.
            if (IDate >= new DateTime(2099, 1, 1, 00, 00, 00))
            {
                IDate = new DateTime(2099, 1, 1, 23, 59, 00);
            }
            string gstrDateFormat = @"dd/MMM/yyyy HH:mm";

            return IDate.ToString(gstrDateFormat);
        }
        public static String GetPrintDate(DateTime IDate, string format)
        {
            // Values whose date part equals the 2099 ceiling or the 1900 floor print as an empty
            // string. Time of day is ignored in this test, and both sides are compared after a
            // round trip through dd/MMM/yyyy text.
            if (DateTime.Compare(MyCDate(IDate.ToString("dd/MMM/yyyy")), MyCDate("01/Jan/2099")) == 0 || DateTime.Compare(MyCDate(IDate.ToString("dd/MMM/yyyy")), MyCDate("01/Jan/1900")) == 0)
            {
                return "";
            }

            return IDate.ToString(format);
        }

        public static String GetPrintDate(DateTime IDate, PridalinPrintDateFormat format)
        {
            // Only the Default format goes through the blanking of boundary dates and the
            // dd/MMM/yyyy pattern. Any other value prints DateTime.ToString() in the current
            // culture with no blanking.
            if (format == PridalinPrintDateFormat.Default)
            {
                return GetPrintDate(IDate, "dd/MMM/yyyy");
            }
            else
                return IDate.ToString();
        }

        public static String GetPrintDate(DateTime IDate)
        {
            return GetPrintDate(IDate, PridalinPrintDateFormat.Default);
        }

        public static DataBaseType ReturnDBType(string str)
        {
            // Groups the codes from convertDBtype. Text-like names, including byte arrays, give
            // dbString; integer names give dbNumber; floating and decimal names give dbFloat.
            // Everything else, DateTime and unknown names alike, gives dbDate.
            int typeCode = convertDBtype(str);
            switch (typeCode)
            {
                case 1:
                case 6:
                case 7:
                case 8:
                    return DataBaseType.dbString;
                case 2:
                    return DataBaseType.dbNumber;
                case 4:
                case 5:
                case 9:
                    return DataBaseType.dbFloat;
            }
            return DataBaseType.dbDate;
        }

        public static PRIDALINCompareStringResult PRIDALINCompareString(string str1, string str2)
        {
            // Compares after trimming and upper-casing both sides, with null treated as empty, so
            // " abc" equals "ABC". string.Compare is culture-sensitive here, which decides the
            // greater-than and less-than results.
            if (string.Compare(MyCStr(str1).Trim().ToUpper(), MyCStr(str2).Trim().ToUpper()) == 0)
            {
                return PRIDALINCompareStringResult.PRIDALINCompareEqual;
            }
            else if (string.Compare(MyCStr(str1).Trim().ToUpper(), MyCStr(str2).Trim().ToUpper()) > 0)
            {
                return PRIDALINCompareStringResult.PRIDALINCompareGreaterThan;
            }
            else
            {
                return PRIDALINCompareStringResult.PRIDALINCompareLessThan;
            }
        }


        public static int GetDaysinMonth(int month, int year)
        {
            DateTime firstDay, lastDay;
            TimeSpan difference;
            int days;
            // Builds 01/month/year text and parses it with the current culture, so the result is
            // the month length only where that culture reads the first number as the day. The
            // count is the span to the same day one month later; for example, month 2 of a leap
            // year gives 29.
            firstDay = Convert.ToDateTime("01/" + month + "/" + year);
            lastDay = firstDay.AddMonths(1);
            difference = lastDay - firstDay;
            days = difference.Days;

            return days;
        }

        public static string AISUCase(object str)
        {
            // Null-safe trimmed upper case. GetTable uses it for column names when upper is 1.
            return MyCStr(str).Trim().ToUpper();
        }
        public static string AISLCase(object str)
        {
            return MyCStr(str).Trim().ToLower();
        }
        #endregion

        #region "chkDatabase and change Table"
        public static bool chkDatabaseExist()
        {
            return chkDatabaseExist("");
        }

        public static bool chkDatabaseExist(string title)
        {
            // Returns true only when AppPath names an existing file; a blank or null AppPath gives
            // false.
            if (System.IO.File.Exists(AppPath))
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        public static Boolean changeTableACCESS(ArrayList colltab, String tabname, DbConnection loccn)
        {
            Boolean retval = false;
            String strquery = "";
            Boolean bln_Close_conn = false;
            IDataReader dr = null;
            Boolean dataset = false;
            Int32 i;
            Int32 j;
            String col;
            String coldesc;
            String colval;
            try
            {
                // Brings a table in line with a list of column definitions such as "code
                // varchar(20)". A missing table is created with all of them. An existing table
                // gets ALTER TABLE ADD for each definition whose first word is not already a
                // column. Type words are first adapted to the connection's provider by
                // GetCorrectFieldQry. Any failure is logged and thrown again, wrapped with the
                // table name.
                retval = false;
                strquery = "";
                bln_Close_conn = false;
                dr = null;
                dataset = true;
                i = 0;
                j = 0;

                // Commands come from the shared factory, which is built from the connection's type
                // when still unset.
                if (objDbProviderFactory == null)
                {
                    objDbProviderFactory = GetProviderFactoryFromConnection(loccn);
                }
                DbCommand objDBCommand = objDbProviderFactory.CreateCommand();
                objDBCommand.Connection = loccn;
                objDBCommand.CommandText = "select * from " + tabname + " where 1=2 ";


                // A failing probe query is taken to mean the table is missing, which selects the
                // CREATE TABLE branch below.
                try
                {
                    dr = objDBCommand.ExecuteReader();
                }
                catch (Exception Exp)
                {
                    dataset = false;
                    if (bln_Close_conn)
                    {
                        loccn.Close();
                    }
                }

                String colToAdd = null;
                Boolean nocoma = true;
                if (dataset)
                {
                    List<string> colList = new List<string>();
                    DataTable dtSchemaTable = null;
                    dtSchemaTable = dr.GetSchemaTable();
                    DataColumn colColumn = null;
                    colColumn = dtSchemaTable.Columns[0];
                    DataRow myDataRow = null;
                    // Column names from the schema table are lower-cased. getfieldname lower-cases
                    // too, so the comparison ignores case.
                    for (j = 0; j <= dtSchemaTable.Rows.Count - 1; j++)
                    {
                        myDataRow = dtSchemaTable.Rows[j];
                        colList.Add(myDataRow[0].ToString().ToLower());
                    }
                    // The reader is closed before any ALTER runs, because the same connection
                    // carries those statements.
                    dr.Close();
                    if (bln_Close_conn)
                    {
                        loccn.Close();
                    }

                    for (i = 0; i <= colltab.Count - 1; i++)
                    {
                        coldesc = colltab[i].ToString();
                        colToAdd = getfieldname(coldesc);
                        colval = coldesc;
                        colval = GetCorrectFieldQry(colval, loccn);
                        if (!colList.Contains(colToAdd))
                        {
                            if (!nocoma)
                            {
                                strquery = strquery + ",";
                            }
                            strquery = strquery + colval;
                            nocoma = false;
                            // On Oracle, each missing column gets its own ALTER TABLE ... ADD,
                            // executed immediately. nocoma is reset so nothing is left for the
                            // combined statement after the loop.
                            if (loccn is OracleConnection)
                            {
                                strquery = " alter table " + tabname + " add " + colval;
                                PridalinExecuteQuery(strquery, loccn);
                                retval = true;
                                nocoma = true;
                            }
                        }
                    }


                    // For other providers, the missing definitions are joined with commas into a
                    // single statement, for example alter table T add A TEXT ,B INT .
                    if (!nocoma)
                    {
                        strquery = " alter table " + tabname + " add " + strquery;
                        PridalinExecuteQuery(strquery, loccn);
                        retval = true;
                    }

                }
                else
                {
                    for (i = 0; i <= colltab.Count - 1; i++)
                    {
                        coldesc = colltab[i].ToString();
                        colval = coldesc;
                        colval = GetCorrectFieldQry(colval, loccn);
                        if (!nocoma)
                        {
                            strquery = strquery + ",";
                        }
                        strquery = strquery + colval;
                        nocoma = false;
                    }
                    // On the create path, every definition goes into one CREATE TABLE statement.
                    strquery = " create table " + tabname + " (" + strquery + " )";
                    PridalinExecuteQuery(strquery, loccn);
                    retval = true;
                }


                if (bln_Close_conn)
                {
                    loccn.Close();
                }

                // Returns true when any ALTER or CREATE ran, and false when the table already had
                // every listed column.
                return retval;

            }
            catch (Exception excsql)
            {
                logException(excsql, "Unable to change " + tabname + "  " + excsql.Message);
                throw new Exception("Unable to change " + tabname + "  " + excsql.Message, excsql);

            }

        }


        public static String PridalinDBReplaceNullWith(string COLNAME, string REPLACEWITH)
        {
            // Wraps a column in the provider's null-replacement function: isnull on SQL Server, NZ
            // on Access and nvl on Oracle. Any other DBType gives an empty string. REPLACEWITH is
            // inserted as SQL text, so a string literal must carry its own quotes, as in "''".
            string retval = "";
            if (DBType == PridalinDBType.Sql)
            {
                retval = " isnull (" + COLNAME + "," + REPLACEWITH + ")";
            }
            else if (DBType == PridalinDBType.Access)
            {
                retval = " NZ (" + COLNAME + "," + REPLACEWITH + ")";
            }
            else if (DBType == PridalinDBType.Oracle)
            {
                retval = " nvl (" + COLNAME + "," + REPLACEWITH + ")";
            }

            return retval;
        }

        public static String PridalinDB_Trim(string strColName)
        {
            // Builds a right-trimmed, null-safe column expression for each provider. Oracle uses
            // Trim, which removes spaces on both sides.
            String retval = "";

            if (DBType == PridalinDBType.Sql)
            {
                retval = " rtrim(isnull(" + strColName + ",''))";
            }
            else if (DBType == PridalinDBType.Access)
            {
                retval = " rtrim( NZ(" + strColName + ",'')) ";
            }
            else if (DBType == PridalinDBType.Oracle)
            {
                retval = " Trim(NVL(" + strColName + ",''))";
            }


            return retval;
        }

        private static string GetCorrectFieldQry(String ipScoldesc, DbConnection tmpConn)
        {
            // A trailing space is added so the space-delimited type words also match at the end of
            // the definition. For SQL Server and Oracle the whole definition is upper-cased and
            // type names are swapped; for example, "remarks memo" on SQL Server becomes "REMARKS
            // TEXT ". OleDb and ODBC definitions pass through unchanged.
            String retval = "";
            retval = ipScoldesc + " ";
            if (tmpConn is System.Data.SqlClient.SqlConnection)
            {
                retval = retval.ToUpper().Replace(" MEMO ", " TEXT ");
                retval = retval.ToUpper().Replace(" BLOB ", " IMAGE ");
                retval = retval.ToUpper().Replace(" CLOB ", " TEXT ");
                retval = retval.ToUpper().Replace(" DATE ", " DATETIME ");
            }
            else if (tmpConn is System.Data.Odbc.OdbcConnection || tmpConn is System.Data.OleDb.OleDbConnection)
            {
                /*Do nothing*/
            }
            else if (tmpConn is System.Data.OracleClient.OracleConnection)
            {

                retval = retval.ToUpper().Replace(" DATETIME ", " DATE ");
                retval = retval.ToUpper().Replace(" MEMO ", " CLOB ");
                retval = retval.ToUpper().Replace(" TEXT ", " CLOB ");
                retval = retval.ToUpper().Replace(" IMAGE ", " BLOB ");

            }

            return retval;
        }

        private static String getfieldname(string colval)
        {
            // Returns the first space-separated word, lower-cased; for example, "Code varchar(20)"
            // gives "code". A leading space yields an empty name.
            string strTrimmedField = colval;
            string[] colInfo = strTrimmedField.Split(' ');
            return colInfo[0].ToLower();
        }

        private static IDbCommand GetMyDataCommand(String qry, IDbConnection con)
        {
            // Closes an open connection and reopens it after attaching a command, for
            // SqlConnection and OleDbConnection only. Any other connection type returns null and
            // is left closed if it had been open.
            if (con.State == ConnectionState.Open)
            {
                con.Close();
            }


            IDbCommand objCom = null;
            if (con is SqlConnection)
            {
                objCom = new SqlCommand();
                objCom.CommandText = qry;
                objCom.Connection = (SqlConnection)con;
                con.Open();
            }
            else if (con is OleDbConnection)
            {
                objCom = new OleDbCommand();
                objCom.CommandText = qry;
                objCom.Connection = (OleDbConnection)con;
                con.Open();
            }



            return objCom;
        }
        

        #endregion
        public static String incval(string code)
        {
            // Increments the numeric tail of a code while keeping its width. The prefix is
            // everything up to the last non-digit; the tail is parsed, increased by one and
            // left-padded with zeros. INV009 becomes INV010, but INV999 becomes INV000, because a
            // result longer than the old tail keeps only its rightmost digits. An all-digit code
            // such as 0099 becomes 0100, and an empty code returns empty.
            code = code.Trim();
            String retVal = "";

            String strChar = "";
            char[] charArray = code.ToCharArray();
            for (int i = charArray.Length - 1; i >= 0; i--)
            {
                if (char.IsDigit(charArray[i]))
                {
                }
                else
                {
                    strChar = code.Substring(0, i + 1);
                    break;
                    
                }
            }
            if (strChar.Length > 0)
            {
                // Replace removes every occurrence of the prefix text, not only the leading one.
                retVal = code.Replace(strChar, "");
            }
            else
            {
                retVal = code;
            }
            long temp = (long)MyCDbl(retVal);
            temp++;

            retVal = MyCStr(temp);

            temp = code.Length - strChar.Length;
            if (retVal.Length > temp)
            {
                retVal = retVal.Substring(retVal.Length - (int)temp, (int)temp);

            }
            else
            {
                temp = temp - retVal.Length;
                for (int i = 0; i < temp; i++)
                {
                    retVal = "0" + retVal;
                }
            }
            code = strChar + retVal;

            return code;
        }

        public static void CreateProcedureForHistory(string strTable, string strHistoryTable, string strProcedureName, DbConnection conn)
        {
            // A null transaction is passed on to the lookups and statements of the full overload.
            CreateProcedureForHistory(strTable, strHistoryTable, strProcedureName, conn, null);
        }

        public static void CreateProcedureForHistory(string strTable, string strHistoryTable, string strProcedureName, DbConnection conn, DbTransaction trans)
        {
            // Builds a SQL Server procedure that takes @code and copies the matching source row
            // into the history table. The column names common to both tables, matched
            // case-insensitively and listed in history-table order, form both the insert list and
            // the select list. The source table must have a code column for the generated where
            // clause.
            string strQuery1 = "Select * from " + strTable + " where 1=2 ";
            string strQuery2 = "Select * from " + strHistoryTable + " where 1=2 ";
            DataTable tblSourceTable = GetTable(strQuery1, strTable, conn, trans);
            DataTable tblHistoryTable = GetTable(strQuery2, strHistoryTable, conn, trans);

            string strInsertCol = "";
            string strSelectCol = "";
            Boolean bln = false;
            // Example: source columns CODE, NAME, RATE and history columns CODE, NAME, STAMP give
            // the list CODE, NAME.
            for (int i = 0; i < tblHistoryTable.Columns.Count; i++)
            {
                string strHisCol = tblHistoryTable.Columns[i].ColumnName;
                for (int j = 0; j < tblSourceTable.Columns.Count; j++)
                {
                    string strSouCol = tblSourceTable.Columns[j].ColumnName;
                    if (PRIDALINCompareString(strSouCol, strHisCol) == PRIDALINCompareStringResult.PRIDALINCompareEqual)
                    {
                        if (bln)
                        {
                            strInsertCol = strInsertCol + ", ";
                        }
                        bln = true;
                        strInsertCol = strInsertCol + strHisCol;
                        break;
                    }
                }
            }

            string strInsertString = "Insert into " + strHistoryTable + " (" + strInsertCol + ")  ";
            strSelectCol = " select " +  strInsertCol + " from " + strTable;

            string strCreateprocString = "Create procedure " + strProcedureName + " (@code char(20)) as begin " 
                + strInsertString 
                + "( " 
                    + strSelectCol
                    + " where code=@code"
                + " ) end";

                    
            // The stored object text is compared against strInsertString. When
            // IsDbObjectTextSameWithExisting reports them different, any existing procedure of
            // that name is dropped and the new definition is created.
            Boolean blnIsTextExists = IsDbObjectTextSameWithExisting(strProcedureName , strInsertString ,conn,trans);

            if (blnIsTextExists == false)
            {
                if (IsObjectExist(strProcedureName, PridalinDbObjectType.Procedure, conn, trans))
                {
                    PridalinExecuteQuery("drop procedure " + strProcedureName ,conn,trans);
                }
                PridalinExecuteQuery(strCreateprocString , conn , trans );                         
            }

        }
        public static Boolean IsDbObjectTextSameWithExisting(string ObjectName , string compareText, System.Data.Common.DbConnection tmpconn,System.Data.Common.DbTransaction trans)
        {            
            // Reads the stored definition with GetDbObjectText and compares it ignoring case and
            // outer spaces. On Oracle the first six characters of compareText are removed first,
            // so a text starting with Create loses that word. A compareText shorter than six
            // characters throws. Other DBTypes always report false.
            Boolean success = false;
            success=false;
            string strObjectText = GetDbObjectText(ObjectName, tmpconn, trans);

            if (dbType == PridalinDBType.Sql)
            {
                if (PRIDALINCompareString(strObjectText, compareText) == PRIDALINCompareStringResult.PRIDALINCompareEqual)
                {
                    success = true;
                }                
            }
            else if (dbType == PridalinDBType.Oracle)
            {
                if (PRIDALINCompareString(strObjectText, compareText.Remove(0, 6)) == PRIDALINCompareStringResult.PRIDALINCompareEqual)
                {
                    success = true;
                }
            }
            
            return success;

        }

        public static Boolean IsObjectExist(string ObjectName , PridalinDbObjectType objectType , System.Data.Common.DbConnection conn, System.Data.Common.DbTransaction trans)
        {
		    Boolean success = false;
            success=false;
            // On SQL Server the name is looked up in sysobjects, with xtype and type filters for
            // each object kind. On Oracle it is looked up in USER_OBJECTS by upper-cased name and
            // OBJECT_TYPE, except for keys, which go to the constraint views. A kind with no
            // filter for the current provider matches any object of that name, and any other
            // DBType returns false.
            if (dbType == PridalinDBType.Sql)
            {
                string strQuery;
                strQuery = "select 1 from sysobjects where name='" + MyCStr(ObjectName).Replace("'", "''") + "'";
                if (objectType == PridalinDbObjectType.Procedure)
                {
                    strQuery = strQuery + " and xtype='P' and type='P'";
                }
                else if (objectType == PridalinDbObjectType.Table)
                {
                    strQuery = strQuery + " and xtype='U' and type='U'";
                }
                else if (objectType == PridalinDbObjectType.View)
                {
                    strQuery = strQuery + " and xtype='V' and type='V'";
                }
                else if (objectType == PridalinDbObjectType.Trigger)
                {
                    strQuery = strQuery + " and xtype='TR' and type='TR'";
                }
                else if (objectType == PridalinDbObjectType.PrimaryKey)
                {
                    strQuery = strQuery + " and xtype='PK' and type='K'";
                }
                else if (objectType == PridalinDbObjectType.ForeignKey)
                {
                    strQuery = strQuery + " and xtype='F' and type='F'";
                }
                else if (objectType == PridalinDbObjectType.Function)
                {
                    strQuery = strQuery + " and xtype='FN' and type='FN'";
                }
                else if (objectType == PridalinDbObjectType.UniqueKey)
                {
                    strQuery = strQuery + " and xtype='UQ' and type='K'";
                }
                DataTable tabck = GetTable(strQuery, "sysobjects", conn, trans, 0);
                if (tabck.Rows.Count > 0)
                {
                    success = true;
                }
            }
            else if (dbType == PridalinDBType.Oracle)
            {
                string strQueryOR;
                strQueryOR = "select 1 from USER_OBJECTS where OBJECT_NAME='" + ObjectName.ToUpper().Replace("'", "''") + "'";
                if (objectType == PridalinDbObjectType.Procedure)
                {
                    strQueryOR = strQueryOR + " and  OBJECT_TYPE='PROCEDURE'";
                }
                else if (objectType == PridalinDbObjectType.Table)
                {
                    strQueryOR = strQueryOR + " and OBJECT_TYPE='TABLE'";
                }
                else if (objectType == PridalinDbObjectType.View)
                {
                    strQueryOR = strQueryOR + " and OBJECT_TYPE='VIEW'";
                }
                else if (objectType == PridalinDbObjectType.Trigger)
                {
                    strQueryOR = strQueryOR + " and OBJECT_TYPE='TRIGGER'";
                }
                else if (objectType == PridalinDbObjectType.PrimaryKey)
                {
                    // Primary keys are searched in ALL_CONSTRAINTS. Foreign and unique keys share
                    // one USER_CONS_COLUMNS query that matches any constraint of that name.
                    strQueryOR = "Select 1 From ALL_CONSTRAINTS where CONSTRAINT_NAME='" + ObjectName.ToUpper().Replace("'", "''") + "' and CONSTRAINT_TYPE='P'";
                }
                else if (objectType == PridalinDbObjectType.ForeignKey)
                {
                    strQueryOR = "Select 1 From USER_CONS_COLUMNS where CONSTRAINT_NAME='" + ObjectName.ToUpper().Replace("'", "''") + "'";
                }
                else if (objectType == PridalinDbObjectType.UniqueKey)
                {
                    strQueryOR = "Select 1 From USER_CONS_COLUMNS where CONSTRAINT_NAME='" + ObjectName.ToUpper().Replace("'", "''") + "'";
                }
                DataTable tabck = GetTable(strQueryOR, "USER_OBJECTS", conn, trans, 0);
                if (tabck!=null && tabck.Rows.Count > 0)
                {
                    success = true;
                }
            }

            return success;
        }
        public static string GetDbObjectText(string ObjectName , System.Data.Common.DbConnection tmpconn, System.Data.Common.DbTransaction trans)
        {
            // SQL Server returns the text of the first syscomments row for the object, which holds
            // the whole definition only when it fits in one row. Oracle concatenates the
            // user_source lines in line order. Other DBTypes, and objects not found, return an
            // empty string.
            String functionReturnValue = null;
            functionReturnValue = "";
            String strQuery;

            if (dbType == PridalinDBType.Sql)
            {
                strQuery = "Select text From syscomments where id = (Select ID From SysObjects where name='" + MyCStr(ObjectName).Replace("'", "''") + "')";
                DataTable tabck = GetTable(strQuery, "syscomments", tmpconn, trans, 0);
                if (tabck != null && tabck.Rows.Count > 0)
                {
                    functionReturnValue = MyCStr(tabck.Rows[0]["text"]);
                }
            }
            else if (dbType == PridalinDBType.Oracle)
            {
                strQuery = "select text from user_source where name = '" + ObjectName.ToUpper().Replace("'", "''") + "' order by line";
                DataTable tabOr = GetTable(strQuery, "user_source", tmpconn, trans, 0);
                if (tabOr!=null && tabOr.Rows.Count > 0)
                {
                    functionReturnValue = "";
                    foreach (DataRow dr in tabOr.Rows)
                    {
                       functionReturnValue = functionReturnValue +  MyCStr(dr["text"]) ;
                    }
                    
                }
            }
            
            return functionReturnValue;


        }

        public static bool CheckVersion(string ver)
        {
            // Returns true when ver equals the assembly version in major.minor.build.revision
            // form, ignoring case and outer spaces.
            string pingversion = GetVersion();
            return (PRIDALINCompareString(ver, pingversion) == PRIDALINCompareStringResult.PRIDALINCompareEqual);
        }

        public static string GetVersion()
        {
          // Reads the version of the assembly that defines clsCompanyInfo; the instance serves
          // only to reach that type's assembly.
          clsCompanyInfo obj=new clsCompanyInfo();
            System.Reflection.AssemblyName ass =  obj.GetType().Assembly.GetName();
            string dd = ass.Version.ToString();
            return dd;

        }

        public static bool Unikey(String val,String fld,String tableName,String whereCond,System.Data.Common.DbConnection tmpCon,System.Data.Common.DbTransaction trans)
        {
            
            // Returns true when no row in tableName has fld equal to val (apostrophes doubled),
            // meaning the value is not yet used. A non-blank whereCond is joined with AND.
            string strQuery = "Select 1 from " + tableName + " where " + fld + "='" + MyCStr(val).Replace("'", "''") + "'";
            if (MyLen(whereCond) > 0)
            {
                strQuery = strQuery + " and " + whereCond;
            }

            DataTable tabck = GetTable(strQuery, tableName, tmpCon, trans, 0);
            if (tabck != null && tabck.Rows.Count > 0)
            {
                return false;
            }

            return true;

        }

        public static string iifcond(string strCond, string trupart, string falsepart)
        {
            // SQL Server and Oracle get a CASE WHEN expression, and Access or any other DBType an
            // iif call. A blank falsepart drops the else arm. iifcond("a>0","1","0") on Sql gives
            // Case when a>0 then 1 else 0 end .
            String iifcndstr = "";
            switch (dbType)
            {

                case PridalinDBType.Sql:
                case PridalinDBType.Oracle:
                    if (MyLen(falsepart) > 0)
                    {
                        iifcndstr = " Case when " + strCond + " then " + trupart + " else " + falsepart + " end ";
                    }
                    else
                    {
                        iifcndstr = " Case when " + strCond + " then " + trupart + " end ";
                    }
                    break;
                case PridalinDBType.Access:
                default:
                    if (MyLen(falsepart) > 0)
                    {
                        iifcndstr = " iif(" + strCond + " , " + trupart + " , " + falsepart + " )";
                    }
                    else
                    {
                        iifcndstr = " iif(" + strCond + " , " + trupart + " )";
                    }
                    break;
            }
            return iifcndstr;
        }
        /// <summary>
        /// To Return The Date Format according to datbase
        /// </summary>
        /// <param name="dateVal">datefiled which has to be changed</param>
        /// <param name="format">format needed</param>
        /// <returns>a string which can be used in sql query</returns>
        public static string GetDBDateStringInFormat(string dateVal, PRIDALINWebDateFormat format)
        {
            // Wraps a date column or expression in the provider's date-to-text conversion: Format
            // on Access, TO_CHAR on Oracle, and CONVERT with style codes on SQL Server. dateVal is
            // inserted as SQL text, unquoted.
            string dbDateString = null;
            string strDateFormat = dateVal;
            if (dbType == PridalinDBType.Access)
            {
                switch (format)
                {
                    case PRIDALINWebDateFormat.PRIDALINShowDateOnly:
                        strDateFormat = "dd/MMM/yyyy";
                        break;
                    case PRIDALINWebDateFormat.PRIDALINShowDateTime:
                        strDateFormat = "dd/MMM/yyyy H:mm:ss";
                        break;
                    case PRIDALINWebDateFormat.PRIDALINShowTimeOnly:
                        strDateFormat = "H:mm:ss";
                        break;
                    case PRIDALINWebDateFormat.ddMMMyyyy:
                        strDateFormat = "dd/MMM/yyyy";
                        break;
                    case PRIDALINWebDateFormat.ddMMyyy:
                        strDateFormat = "dd/MM/yyyy";
                        break;
                    case PRIDALINWebDateFormat.ddMMyyyyHmmss:
                        strDateFormat = "dd/MM/yyyy H:mm:ss";
                        break;
                    case PRIDALINWebDateFormat.yyyyMMdd:
                        strDateFormat = "yyyy/MM/dd";
                        break;
                    case PRIDALINWebDateFormat.yyyyMMddHmmss:
                        strDateFormat = "yyyy/MM/dd H:mm:ss";
                        break;
                    default:
                        strDateFormat = "dd/MMM/yyyy H:mm:ss";
                        break;

                }
                dbDateString = " Format(" + dateVal + ",'" + strDateFormat + "') ";
            }
            else if (dbType == PridalinDBType.Oracle)
            {
                switch (format)
                {
                    case PRIDALINWebDateFormat.PRIDALINShowDateOnly:
                        strDateFormat = "dd/mon/yyyy";
                        break;
                    case PRIDALINWebDateFormat.PRIDALINShowDateTime:
                        strDateFormat = "dd/mon/yyyy HH:mm:ss";
                        break;
                    case PRIDALINWebDateFormat.PRIDALINShowTimeOnly:
                        strDateFormat = "HH:mm:ss";
                        break;
                    case PRIDALINWebDateFormat.ddMMMyyyy:
                        strDateFormat = "dd/mon/yyyy";
                        break;
                    case PRIDALINWebDateFormat.ddMMyyy:
                        strDateFormat = "dd/MM/yyyy";
                        break;
                    case PRIDALINWebDateFormat.ddMMyyyyHmmss:
                        strDateFormat = "dd/MM/yyyy HH:mm:ss";
                        break;
                    case PRIDALINWebDateFormat.yyyyMMdd:
                        strDateFormat = "yyyy/MM/dd";
                        break;
                    case PRIDALINWebDateFormat.yyyyMMddHmmss:
                        strDateFormat = "yyyy/MM/dd H:mm:ss";
                        break;
                    default:
                        strDateFormat = "dd/mon/yyyy HH:mm:ss";
                        break;

                }
                dbDateString = " TO_CHAR(" + dateVal + ", '" + strDateFormat + "') ";
            }
            else
            {
                // The SQL Server styles used are 106 for dd mon yyyy, 105 for dd-mm-yyyy, 108 for
                // hh:mi:ss and 111 for yyyy/mm/dd. The replace turns spaces or dashes into
                // slashes, so style 106 output reads dd/mon/yyyy. varchar(11) holds exactly the
                // eleven characters of style 106.
                strDateFormat = "replace(convert(varchar(11)," + dateVal + ",";
                switch (format)
                {
                    case PRIDALINWebDateFormat.PRIDALINShowDateOnly:
                        dbDateString = strDateFormat + "106),' ','/') ";
                        break;
                    case PRIDALINWebDateFormat.PRIDALINShowDateTime:
                        dbDateString = strDateFormat + "106),' ','/')+' '+ convert(varchar(11)," + dateVal + ",108) ";
                        break;
                    case PRIDALINWebDateFormat.PRIDALINShowTimeOnly:
                        dbDateString = strDateFormat + "108),' ','/') ";
                        break;
                    case PRIDALINWebDateFormat.ddMMMyyyy:
                        dbDateString = strDateFormat + "106),' ','/') ";
                        break;
                    case PRIDALINWebDateFormat.ddMMyyy:
                        dbDateString = strDateFormat + "105),'-','/') ";
                        break;
                    case PRIDALINWebDateFormat.ddMMyyyyHmmss:
                        // Here the replace covers both the date and the time. Style 108 contains
                        // no dashes, so the time part passes through unchanged.
                        dbDateString = strDateFormat + "105)+' '+ convert(varchar(11)," + dateVal + ",108),'-','/') ";
                        break;
                    case PRIDALINWebDateFormat.yyyyMMdd:
                        dbDateString = " convert(varchar(11)," + dateVal + ",111) ";
                        break;
                    case PRIDALINWebDateFormat.yyyyMMddHmmss:
                        dbDateString = " convert(varchar(11)," + dateVal + ",111) +' '+ convert(varchar(11)," + dateVal + ",108) ";
                        break;
                    default:
                        dbDateString = strDateFormat + "106),' ','/')+ convert(varchar(11)," + dateVal + ",108) ";
                        break;

                }
            }

            return dbDateString;
        }

        /// <summary>
        /// To Return the Array List items in Tuple Format which can be used in 
        ///  a sql query with in clause
        /// </summary>
        /// <param name="Coll">Arraylist Instance of System.Collections</param>
        /// <returns>
        ///  String have the following output tupele('value1' ,'value2' ,'value3') 
        /// </returns>
        public static string GetmultiCollString(ArrayList Coll)
        {
            // Produces an IN-list such as ('a', 'b' , 'c' ), with apostrophes doubled. A null or
            // empty collection gives an empty string rather than (), so callers must check before
            // appending IN. Every item must be a string, or the foreach cast throws.
            string tupleStr = "";
            if (Coll == null)
            {
                return tupleStr;
            }
            bool first = true;
            foreach (String s in Coll)
            {
                if (first)
                {
                    tupleStr = "('" + Common.MyCStr(s).Replace("'", "''") + "'";
                    first = false;
                }
                else
                {
                    tupleStr = tupleStr + ", '" + Common.MyCStr(s).Replace("'", "''") + "' ";
                }
            }
            if (Common.MyLen(tupleStr) > 0)
            {
                tupleStr += ")";
            }

            return tupleStr;
        }

        /// <summary>
        /// To Return the List items in Tuple Format which can be used in 
        ///  a sql query with in clause
        /// </summary>
        /// <param name="ListColl">Generic List Instance of System.Collections.Generic as List<String></param>
        /// <returns>
        ///  String have the following output tupele('value1' ,'value2' ,'value3') 
        /// </returns>
        public static string GetmultiCollString(List<String> ListColl)
        {
            // Follows the same output rules for a List<string>; a null element is written as ''.
            string tupleStr = "";
            if (ListColl == null)
            {
                return tupleStr;

            }

            bool first = true;
            foreach (String s in ListColl)
            {
                if (first)
                {
                    tupleStr = "('" + Common.MyCStr(s).Replace("'", "''") + "'";
                    first = false;
                }
                else
                {
                    tupleStr = tupleStr + ", '" + Common.MyCStr(s).Replace("'", "''") + "' ";
                }
            }
            if (Common.MyLen(tupleStr) > 0)
            {
                tupleStr += ")";
            }

            return tupleStr;
        }



        /// <summary>
        /// To Return the Hashtables items in Tuple Format which can be used in 
        ///  a sql query with in clause
        /// The Hash table values only be used and the values stored should be strings
        /// </summary>
        /// <param name="hsColl">HashTable Contains string Values</param>
        /// <returns>
        ///  String have the following output tupele('value1' ,'value2' ,'value3') 
        /// </returns>
        public static string GetmultiCollString(Hashtable hsColl)
        {
            // Uses only the values, converted with MyCStr. Their order follows Hashtable
            // enumeration, which is not insertion order.
            string tupleStr = "";
            if (hsColl == null)
            {
                return tupleStr;
            }
            bool first = true;
            foreach (DictionaryEntry s in hsColl)
            {
                string val = Common.MyCStr(s.Value);
                if (first)
                {
                    tupleStr = "('" + Common.MyCStr(val).Replace("'", "''") + "'";
                    first = false;
                }
                else
                {
                    tupleStr = tupleStr + ", '" + Common.MyCStr(val).Replace("'", "''") + "' ";
                }
            }
            if (Common.MyLen(tupleStr) > 0)
            {
                tupleStr += ")";
            }
            return tupleStr;
        }

        public static string PridalinNumberFormat(Object Amt, Int32 DecimalPlaces)
        {
            // Passes fixed options and DecimalPlaces through to vbcommon.myformat; no formatting
            // happens in this method.
            return SomeVBFunctions.vbcommon.myformat(Amt, 2, false, true, 0, false, true, DecimalPlaces);
        }

        public static String GetPasswordEncrypted(string uid, string pwd)
        {
            // Returns whatever vbcommon.GetEncryptedPassword produces for the user id and
            // password; no processing happens here.
            return SomeVBFunctions.vbcommon.GetEncryptedPassword(uid, pwd);
        }

        public static DateTime GetServerDate()
        {
            return GetServerDate(null);
        }

        public static DateTime GetServerDate(DbConnection conn)
        {
            return GetServerDate(conn, null);
        }

        public static DateTime GetServerDate(DbConnection conn, DbTransaction trans)
        {
            DbConnection tmpConn = null;
            // Asks the database for its own clock, with SYSDATE on Oracle or getDATE() on SQL
            // Server, and falls back to the local DateTime.Now when no row comes back. DataTable
            // column lookup ignores case, so MYDATE is found as MyDate. A connection opened here
            // is closed in the finally block.
            DateTime dt = DateTime.Now;
            bool newOpenConn = false;
            try
            {
                if (conn != null)
                {
                    tmpConn = conn;
                }
                else
                {
                    tmpConn = GetConnection();
                    newOpenConn = true;
                }

                DataTable tab;

                String dbquery = "";
                if (DBType == PridalinDBType.Oracle)
                {
                    dbquery = "SELECT SYSDATE  MYDATE FROM DUAL";
                }
                else if (DBType == PridalinDBType.Sql)
                {
                    dbquery = "SELECT getDATE()  MYDATE";
                }
                tab = GetTable(dbquery, "stable", tmpConn, trans);

                if (tab != null)
                {
                    if (tab.Rows.Count > 0)
                    {
                        dt = MyCDate(tab.Rows[0]["MyDate"]);
                    }
                }

                return dt;
            }
            catch (Exception ex)
            {
                logException(ex);
                throw ex;
            }
            finally
            {
                if (newOpenConn)
                {
                    tmpConn.Close();
                }
            }
        }

        public static bool mycboolean(string val)
        {
            // Y, YES and TRUE, in any case and with outer spaces, count as true. Everything else,
            // null included, is false.
            val = MyCStr(val).Trim().ToUpper();

            switch (val)
            {
                case "Y":
                case "YES":
                case "TRUE":
                    return true;
                default:
                    return false;
            }

        }

        public static string gettunvar(string tunning)
        {
            return gettunvar(tunning, null, null);
        }
        public static string gettunvar(string tunning, DbConnection con, DbTransaction tran)
        {
            // Looks up the value column of the systun row whose code matches, returning an empty
            // string when there is none. A connection opened here is closed right after the query.
            bool ownConnection = con == null;
            if (con == null)
            {
                con = GetConnection();
            }

            string qry = "Select * from systun where code = '" + MyCStr(tunning).Replace("'", "''") + "'";

            DataTable dt = GetTable(qry, "tunVal", con, tran);
            if (ownConnection)
            {
                con.Close();
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                return MyCStr(dt.Rows[0]["value"]);
            }

            return "";
        }


        public static MemoryStream setattributesforreport(XmlDocument doc,
            string leftmargin = "0",
            string topmargin = "0",
            string bottommargin = "0",
            string pageheader = "0",
            string pagefooter = "0")
        {
            // Overwrites the first child of every LeftMargin, TopMargin, BottomMargin, PageHeader
            // and PageFooter element with the given number plus " in", so the defaults give "0
            // in". Each matched element must have a child node. The document is then serialized
            // into a new MemoryStream, rewound to position 0 for the caller to read.
            XmlNodeList nodeLst = doc.GetElementsByTagName("LeftMargin");
            foreach (XmlNode n in nodeLst)
            {
                n.ChildNodes[0].InnerText = leftmargin + " in";
            }
            nodeLst = doc.GetElementsByTagName("TopMargin");
            foreach (XmlNode n in nodeLst)
            {
                n.ChildNodes[0].InnerText = topmargin + " in";
            }
            nodeLst = doc.GetElementsByTagName("BottomMargin");
            foreach (XmlNode n in nodeLst)
            {
                n.ChildNodes[0].InnerText = bottommargin + " in";
            }
            nodeLst = doc.GetElementsByTagName("PageHeader");
            foreach (XmlNode n in nodeLst)
            {
                n.ChildNodes[0].InnerText = pageheader + " in";
            }
            nodeLst = doc.GetElementsByTagName("PageFooter");
            foreach (XmlNode n in nodeLst)
            {
                n.ChildNodes[0].InnerText = pagefooter + " in";
            }

            MemoryStream m = new MemoryStream();
            XmlSerializer serializ = new XmlSerializer(doc.GetType());
            serializ.Serialize(m, doc);
            m.Position = 0;
            return m;
        }


        public static string pridalinDB_RTrim(string strInput)
        {
            // Wraps the expression in rtrim with surrounding spaces and no null handling.
            return "  rtrim (" + strInput + ") ";
        }

        public static string pridalinDB_concatenateString(string strFirstString, string strSecondString, Boolean boolRightTrim = false, string additionalStringtobeAddedinBetween = "", string strThirdString = "", string strFouthString = "", string strFifthString = "", string strSixthString = "", string strSevenString = "", string strEightthString = "", string strNineString = "", string strTenthString = "")
        {
            // Builds a provider-specific SQL concatenation of up to ten expressions. The first two
            // are always wrapped in null replacement, plus rtrim when boolRightTrim is set; the
            // third to tenth are used only when non-blank. A non-blank separator expression goes
            // between each pair. On Sql, with first a, second b and separator ' ', the result is
            // isnull (a,'') + ' ' +  isnull (b,'').
            string strretVal = string.Empty;
            strretVal = "";

            strFirstString = PridalinDBReplaceNullWith(strFirstString, "''");
            if (boolRightTrim)
            {
                strFirstString = pridalinDB_RTrim(strFirstString);
            }

            strSecondString = PridalinDBReplaceNullWith(strSecondString, "''");
            if (boolRightTrim)
            {
                strSecondString = pridalinDB_RTrim(strSecondString);
            }

            if (MyLen(strThirdString.Trim()) > 0)
            {
                strThirdString = PridalinDBReplaceNullWith(strThirdString, "''");
                if (boolRightTrim)
                {
                    strThirdString = pridalinDB_RTrim(strThirdString);
                }
            }

            if (MyLen(strFouthString.Trim()) > 0)
            {
                strFouthString = PridalinDBReplaceNullWith(strFouthString, "''");
                if (boolRightTrim)
                {
                    strFouthString = pridalinDB_RTrim(strFouthString);
                }
            }

            if (MyLen(strFifthString.Trim()) > 0)
            {
                strFifthString = PridalinDBReplaceNullWith(strFifthString, "''");
                if (boolRightTrim)
                {
                    strFifthString = pridalinDB_RTrim(strFifthString);
                }
            }

            if (MyLen(strSixthString.Trim()) > 0)
            {
                strSixthString = PridalinDBReplaceNullWith(strSixthString, "''");
                if (boolRightTrim)
                {
                    strSixthString = pridalinDB_RTrim(strSixthString);
                }
            }

            if (MyLen(strSevenString.Trim()) > 0)
            {
                strSevenString = PridalinDBReplaceNullWith(strSevenString, "''");
                if (boolRightTrim)
                {
                    strSevenString = pridalinDB_RTrim(strSevenString);
                }
            }

            if (MyLen(strEightthString.Trim()) > 0)
            {
                strEightthString = PridalinDBReplaceNullWith(strEightthString, "''");
                if (boolRightTrim)
                {
                    strEightthString = pridalinDB_RTrim(strEightthString);
                }
            }

            if (MyLen(strNineString.Trim()) > 0)
            {
                strNineString = PridalinDBReplaceNullWith(strNineString, "''");
                if (boolRightTrim)
                {
                    strNineString = pridalinDB_RTrim(strNineString);
                }
            }


            if (MyLen(strTenthString.Trim()) > 0)
            {
                strTenthString = PridalinDBReplaceNullWith(strTenthString, "''");
                if (boolRightTrim)
                {
                    strTenthString = pridalinDB_RTrim(strTenthString);
                }
            }


            if (MyLen(additionalStringtobeAddedinBetween) > 0)
            {
                strretVal = strFirstString + AISDB_ConcatCharacter() + additionalStringtobeAddedinBetween;
            }
            else
            {
                strretVal = strFirstString;
            }


            strretVal = strretVal + AISDB_ConcatCharacter() + strSecondString;


            if (MyLen(strThirdString.Trim()) > 0)
            {
                if (MyLen(additionalStringtobeAddedinBetween) > 0)
                {
                    strretVal = strretVal + AISDB_ConcatCharacter() + additionalStringtobeAddedinBetween;
                }
                strretVal = strretVal + AISDB_ConcatCharacter() + strThirdString;
            }

            if (MyLen(strFouthString.Trim()) > 0)
            {
                if (MyLen(additionalStringtobeAddedinBetween) > 0)
                {
                    strretVal = strretVal + AISDB_ConcatCharacter() + additionalStringtobeAddedinBetween;
                }
                strretVal = strretVal + AISDB_ConcatCharacter() + strFouthString;
            }

            if (MyLen(strFifthString.Trim()) > 0)
            {
                if (MyLen(additionalStringtobeAddedinBetween) > 0)
                {
                    strretVal = strretVal + AISDB_ConcatCharacter() + additionalStringtobeAddedinBetween;
                }
                strretVal = strretVal + AISDB_ConcatCharacter() + strFifthString;
            }

            if (MyLen(strSixthString.Trim()) > 0)
            {
                if (MyLen(additionalStringtobeAddedinBetween) > 0)
                {
                    strretVal = strretVal + AISDB_ConcatCharacter() + additionalStringtobeAddedinBetween;
                }
                strretVal = strretVal + AISDB_ConcatCharacter() + strSixthString;
            }

            if (MyLen(strSevenString.Trim()) > 0)
            {
                if (MyLen(additionalStringtobeAddedinBetween) > 0)
                {
                    strretVal = strretVal + AISDB_ConcatCharacter() + additionalStringtobeAddedinBetween;
                }
                strretVal = strretVal + AISDB_ConcatCharacter() + strSevenString;
            }

            if (MyLen(strEightthString.Trim()) > 0)
            {
                if (MyLen(additionalStringtobeAddedinBetween) > 0)
                {
                    strretVal = strretVal + AISDB_ConcatCharacter() + additionalStringtobeAddedinBetween;
                }
                strretVal = strretVal + AISDB_ConcatCharacter() + strEightthString;
            }

            if (MyLen(strNineString.Trim()) > 0)
            {
                if (MyLen(additionalStringtobeAddedinBetween) > 0)
                {
                    strretVal = strretVal + AISDB_ConcatCharacter() + additionalStringtobeAddedinBetween;
                }
                strretVal = strretVal + AISDB_ConcatCharacter() + strNineString;
            }

            if (MyLen(strTenthString.Trim()) > 0)
            {
                if (MyLen(additionalStringtobeAddedinBetween) > 0)
                {
                    strretVal = strretVal + AISDB_ConcatCharacter() + additionalStringtobeAddedinBetween;
                }
                strretVal = strretVal + AISDB_ConcatCharacter() + strTenthString;
            }

            return strretVal;
        }

        public static string AISDB_ConcatCharacter()
        {
            // Returns || on Oracle, + on SQL Server, and an empty string for any other DBType.
            String retval = "";
            if (DBType == PridalinDBType.Oracle)
            {
                retval = " || ";
            }
            else if (DBType == PridalinDBType.Sql)
            {
                retval = " + ";
            }

            return retval;
        }

        public static string IndianStyleAmount(Double amt)
        {
            // Groups the integer digits in Indian style and reattaches the fraction unchanged.
            // Walking from the right, a comma goes before the fourth digit and then before every
            // odd-numbered position after it, so 1234567 becomes 12,34,567 and 12345678 becomes
            // 1,23,45,678. The fraction is whatever MyCStr prints, with no rounding or padding.
            string functionReturnValue = string.Empty;
            string strRetVal = MyCStr(amt);
            string strFractional = "";
            int pos;
            if (strRetVal.Contains("."))
            {
                pos = strRetVal.IndexOf('.');
                strFractional = strRetVal.Substring(pos + 1);
                strRetVal = strRetVal.Substring(0, pos);
            }
            int intStrLen = strRetVal.Length;
            if (intStrLen > 0)
            {
                int count = 0;
                for (int s = intStrLen - 1; s >= 0; s--)
                {
                    count++;
                    if (PRIDALINCompareString(MyCStr(count), "4") == PRIDALINCompareStringResult.PRIDALINCompareEqual)
                    {
                        strRetVal = strRetVal.Insert(s + 1, ",");
                    }
                    else if ((count > 4) & (count % 2 == 1) & (count < intStrLen))
                    {
                        strRetVal = strRetVal.Insert(s, ",");
                    }
                }
            }
            if (PRIDALINCompareString(strFractional, "") == PRIDALINCompareStringResult.PRIDALINCompareEqual)
            {
                functionReturnValue = strRetVal;
            }
            else
            {
                functionReturnValue = strRetVal + "." + strFractional;
            }

            return functionReturnValue;
        }
        #endregion
    }
}
