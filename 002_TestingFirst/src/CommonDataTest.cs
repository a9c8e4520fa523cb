/*
 * Exercises the TelreTor Common data helpers against the database named by the "Conn" connection
 * setting, along with the BloodBank query helper, a script-string builder, a number formatter and
 * the query log. Each database test opens its own connection through Common.GetConnection and
 * builds a fresh table with CreateTable. It closes the connection in finally, so a failing
 * assertion still releases it. Table names carry random hex digits, so one test never reads
 * another's rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using TelreTor;

namespace TestingFirst
{
    /// <summary>
    /// TelreTor's data helpers (and 003's TableOperation) against the configured "Conn" database.
    /// </summary>
    [TestClass()]
    public class CommonDataTest
    {
        /// <summary>
        /// Makes a table named TST_ plus the first 12 hex digits of a new GUID, then calls
        /// changeTableACCESS twice. The first call creates the table with Code and Amount. The
        /// second repeats those two and adds IDate and Qty, so both the create path and the
        /// add-column path must return true. Qty's default lets inserts leave it out.
        /// </summary>
        private static string CreateTable(DbConnection conn)
        {
            string table = "TST_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Assert.IsTrue(Common.changeTableACCESS(new ArrayList { "Code varchar(10) not null primary key", "Amount float" }, table, conn));
            Assert.IsTrue(Common.changeTableACCESS(new ArrayList { "Code varchar(10)", "Amount float", "IDate datetime", "Qty int not null default 0" }, table, conn));
            return table;
        }

        [TestMethod()]
        public void ChangeTableCreatesThenAddsOnlyMissingColumns()
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                string table = CreateTable(conn);
                // Both names differ from the existing columns only in case, so nothing is missing
                // and the call is expected to return false.
                Assert.IsFalse(Common.changeTableACCESS(new ArrayList { "code varchar(10)", "QTY int" }, table, conn));
                // The 1=2 condition returns no rows, only the column schema.
                DataTable dt = Common.GetTable("select * from " + table + " where 1=2", table, conn, null);
                string names = "";
                foreach (DataColumn dc in dt.Columns)
                {
                    names += dc.ColumnName.ToLower() + ",";
                }
                // New columns must be appended after the existing ones in list order, with no
                // duplicates from the names that differ only in case.
                Assert.AreEqual("code,amount,idate,qty,", names);
            }
            finally
            {
                conn.Close();
            }
        }

        [TestMethod()]
        public void UpdateTableInsertsAndUpdatesRowsThatReadBackTyped()
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                string table = CreateTable(conn);
                ColumnDataCollection cols = new ColumnDataCollection();
                cols.Add("Code", "A1");
                cols.Add("Amount", 12.5);
                cols.Add("IDate", new DateTime(2024, 3, 5, 14, 30, 0));
                cols.Add("Qty", 3);
                // Insert takes an empty condition; the later Update takes the where clause text
                // without the where keyword.
                Common.UpdateTable(table, cols, PridalinUpdateTableType.Insert, "", conn);
                cols = new ColumnDataCollection();
                cols.Add("IDate", new DateTime(2024, 4, 1));
                cols.Add("Qty", 4);
                // Only IDate and Qty are updated, so Amount must keep the 12.5 written by the
                // insert.
                Common.UpdateTable(table, cols, PridalinUpdateTableType.Update, "Code='A1'", conn);

                // The month-name date literal keeps the filter independent of the server's day and
                // month order.
                DataTable dt = Common.GetTable("select * from " + table + " where IDate >= '01/Apr/2024'", table, conn, null);
                Assert.AreEqual(1, dt.Rows.Count);
                // The casts check that datetime, int and float columns read back as DateTime, int
                // and double.
                Assert.AreEqual(new DateTime(2024, 4, 1), (DateTime)dt.Rows[0]["IDate"]);
                Assert.AreEqual(4, (int)dt.Rows[0]["Qty"]);
                Assert.AreEqual(12.5, (double)dt.Rows[0]["Amount"]);
            }
            finally
            {
                conn.Close();
            }
        }

        [TestMethod()]
        public void GetTableOnAMissingTableThrowsSqlError()
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                // The exception is captured rather than declared expected, so the finally block
                // still closes the connection and the type can be checked; if nothing is thrown,
                // ex stays null and the assertion fails.
                Exception ex = null;
                try
                {
                    Common.GetTable("select * from TST_NoSuchTable where 1=2", "TST_NoSuchTable", conn, null);
                }
                catch (Exception e)
                {
                    ex = e;
                }
                Assert.IsInstanceOfType(ex, typeof(SqlException));
            }
            finally
            {
                conn.Close();
            }
        }

        [TestMethod()]
        public void GetTableByQueryTakesParameters()
        {
            string table;
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                table = CreateTable(conn);
                foreach (string code in new[] { "P1", "P2" })
                {
                    ColumnDataCollection cols = new ColumnDataCollection();
                    cols.Add("Code", code);
                    cols.Add("IDate", DateTime.Today);
                    Common.UpdateTable(table, cols, PridalinUpdateTableType.Insert, "", conn);
                }
            }
            finally
            {
                // The connection is closed before the query because getTableByQuery takes no
                // connection, only the SQL and its parameter.
                conn.Close();
            }
            // The parameter is lower-case p2, so finding P2 relies on the database comparing codes
            // without regard to case.
            DataTable dt = BloodBank.TableOperation.getTableByQuery("select Code from " + table + " where Code = @code",
                                                                    new SqlParameter("@code", "p2"));
            Assert.AreEqual(1, dt.Rows.Count);
            Assert.AreEqual("P2", dt.Rows[0]["Code"]);
        }

        [TestMethod()]
        public void AlertBoxAndNumberFormatOutputAsAsked()
        {
            Assert.AreEqual("javascript:alert('it\\u0027s');", Common.MyAlertBox("it's"));
            // Zero renders as blanks around the point unless the third flag is set. A value too
            // wide for 5 characters becomes 5 hashes, and 1234.5 gets a thousands separator and
            // two decimals.
            Assert.AreEqual("    .  ", Common.myformat(0, false, false, 6, 2, false, false));
            Assert.AreEqual("0.00", Common.myformat(0, false, true, 6, 2, false, false));
            Assert.AreEqual("#####", Common.myformat(123456789, false, false, 5, 2, false, false));
            Assert.AreEqual("1,234.50", Common.myformat(1234.5, false, false, 10, 2, false, false));
        }

        [TestMethod()]
        public void QueryLogOutsideAWebApplicationGoesBesideTheProgram()
        {
            // The GUID makes this query text unique, so the file check cannot match an earlier
            // run's entry.
            string query = "select 1 -- " + Guid.NewGuid();
            Common.logquery(query);
            // The log is expected as testhost.txt, beside the test host in the application's base
            // directory.
            StringAssert.Contains(System.IO.File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "testhost.txt")), query);
        }
    }
}
