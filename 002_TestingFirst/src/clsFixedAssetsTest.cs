using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestingFirst
{
    /// <summary>
    ///This is a test class for clsFixedAssetsTest and is intended
    ///to contain all clsFixedAssetsTest Unit Tests
    ///</summary>
    [TestClass()]
    public class clsFixedAssetsTest
    {
        private TestContext testContextInstance;

        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }
        /// <summary>
        ///Creates the tables the way the program does at start (before any test, so that the
        ///connection is opened from the test configuration)
        ///</summary>
        [AssemblyInitialize()]
        public static void CreateTables(TestContext context)
        {
            FixedAssetsMgmtClasses.clsCommon.CreateAllTables(null);
        }

        /// <summary>
        ///A test for SaveData
        ///</summary>
        [TestMethod()]
        public void SaveDataTest()
        {
            FixedAssetsMgmtClasses.clsFixedAssets target = new FixedAssetsMgmtClasses.clsFixedAssets();
            bool isNew = false;
            // Opens against the configured "Conn" database, so the test needs that database to be
            // reachable.
            System.Data.Common.DbConnection cnAlian = TelreTor.Common.GetConnection("Conn");
            // A null transaction makes SaveData run outside any transaction, so what it writes is
            // not rolled back after the test.
            System.Data.Common.DbTransaction tr = null;
            bool expected = true;
            bool actual;
            actual = target.SaveData(isNew, cnAlian, tr);
            cnAlian.Close();
            Assert.AreEqual(expected, actual);
            // Runs only after the equality check passes, so a true result still ends as
            // inconclusive rather than passed; a false result fails at the assert above first.
            Assert.Inconclusive("Verify the correctness of this test method.");
        }
    }
}
