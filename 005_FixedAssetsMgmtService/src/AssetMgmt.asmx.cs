/*
 * Exposes fixed-asset, location, patient, service-contract, complaint, vendor and item data as
 * ASMX web methods for SOAP callers and, through ScriptService, for script callers. Most methods
 * follow one pattern: get a DbConnection by name from Common.GetConnection, pass it with null or a
 * transaction to a method of a FixedAssetsMgmtClasses type or of Common, return that result
 * unchanged, and close the connection in a finally block. The save methods for users, assets,
 * location masters, contracts and complaints run inside a transaction that commits only when the
 * save returns true. The class has no fields, so nothing is kept between calls.
 */
namespace FixedAssetsMgmtService
{
    using System;
    using System.Web;
    using System.ComponentModel;
    using System.Data;
    using System.Web.Services;

    using System.Data.Common;
    using FixedAssetsMgmtClasses;
    using TelreTor;

    /// <summary>
    /// Basic Profile 1.1 conformance limits the bindings the service may expose, ScriptService also
    /// exposes the same methods to client script, and ToolboxItem(false) keeps the class out of the
    /// designer toolbox.
    /// </summary>
    [System.Web.Services.WebService(Namespace = "http://JALBETIA.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [ToolboxItem(false)]
    public class AssetMgmt : System.Web.Services.WebService
    {
        /// <summary>
        /// Opens no connection and returns a constant, so a caller can use it to check that the
        /// service answers.
        /// </summary>
        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }

        /// <summary>
        /// Runs the same clsCommon.CreateAllTables(null) call that Global.Application_Start makes.
        /// It returns true whenever that call returns without throwing, so a failure reaches the
        /// caller only as a fault.
        /// </summary>
        [WebMethod]
        public bool CreateAllTables()
        {
            clsCommon.CreateAllTables(null);
            return true;
        }

        /// <summary>
        /// Returns an empty string when the credentials are rejected. If reqFromSessionID has any
        /// characters, the result is whatever VerifyPreSession returns for that user and session
        /// id. Otherwise the caller's host name and address are stored through SaveLoginState, and
        /// its string is returned.
        /// </summary>
        [WebMethod]
        public string VerifyLogin(string UID, string pwd, string reqFromSessionID)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                // The credential check runs first, so neither session branch is reached for a
                // rejected user.
                if (!clsCommon.VerifyLogin(UID, pwd, conn, null))
                    return "";

                // A session id whose MyLen is greater than zero takes this branch, and the request
                // host details below are never read.
                if (Common.MyLen(reqFromSessionID) > 0)
                    return clsCommon.VerifyPreSession(UID, reqFromSessionID, conn, null);

                // Both values come from the live HTTP request, so this branch needs a current
                // HttpContext.
                string sHostName = HttpContext.Current.Request.UserHostName;
                string sHostAddress = HttpContext.Current.Request.UserHostAddress;

                return clsCommon.SaveLoginState(UID, sHostName,sHostAddress, conn,null);
            }
            finally
            {
                // Closing in finally frees the connection on every exit, including the early
                // empty-string return and any exception from the calls above.
                conn.Close();
            }
        }

        /// <summary>
        /// Creates an empty clsFixedAssets and lets FillData load it for code. The object is
        /// returned in whatever state FillData leaves it, so the result for an unknown code depends
        /// on that method.
        /// </summary>
        [WebMethod]
        public clsFixedAssets GetAsset(string code)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                clsFixedAssets asset = new clsFixedAssets();
                asset.FillData(code, conn, null);
                return asset;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Passes the caller's query string unchanged to clsFixedAssets.getQueryforAsset and
        /// returns its DataTable.
        /// </summary>
        [WebMethod]
        public DataTable getQueryforAsset(string query)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsFixedAssets.getQueryforAsset(query,conn,null);
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Same pass-through shape for patients: the query string goes unchanged to
        /// clsPatient.GetPatientDetails.
        /// </summary>
        [WebMethod]
        public DataTable GetPatientDetails(string query)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsPatient.GetPatientDetails(query, conn, null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Typed counterpart of GetPatientByCode: it returns a clsPatient filled by its own
        /// GetPatient method instead of a DataTable.
        /// </summary>
        [WebMethod]
        public clsPatient GetPatient(string code)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                clsPatient patient = new clsPatient();
                patient.GetPatient(code, conn, null);
                return patient;
            }
            finally
            {
                conn.Close();
            }
        }


        /// <summary>
        /// Returns the patient rows for code as a DataTable, for callers that want rows rather than
        /// the object returned by GetPatient.
        /// </summary>
        [WebMethod]
        public DataTable GetPatientByCode(string code)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsPatient.GetPatientByCode(code, conn, null);
            }
            finally
            {
                conn.Close();
            }
        }


        /// <summary>
        /// Returns the integer produced by clsUserTR.GetERP_Type. This service does not interpret
        /// the value.
        /// </summary>
        [WebMethod]
        public int GetERP_Type()
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsUserTR.GetERP_Type( conn, null);
            }
            finally
            {
                conn.Close();
            }
        }
                
		/// <summary>
		/// Forwards the query text and the from and to dates as given. Whether the bounds are
		/// inclusive is up to clsUserTR.GetUsageReport.
		/// </summary>
		[WebMethod]
        public DataTable GetUsageReport(string query, DateTime from, DateTime to)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsUserTR.GetUsageReport(query,from,to,conn, null);
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// isNew is passed unchanged to SaveData. Only a true result commits. A false result rolls
        /// back and returns false, and an exception rolls back and is thrown again.
        /// </summary>
        [WebMethod]
        public bool SaveUserTR(clsUserTR obj, bool isNew)
        {
            DbConnection conn = Common.GetConnection("Conn");

            try
            {
                // BeginTransaction is called directly on the connection from GetConnection, so
                // every transactional save here depends on that connection already being open.
                DbTransaction tran = conn.BeginTransaction();
                try
                {
                    if (!obj.SaveData(isNew, conn, tran))
                    {
                        tran.Rollback();
                        return false;
                    }
                    tran.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    // The rollback runs before the exception leaves the method, so a partial save
                    // is undone before the finally block closes the connection.
                    tran.Rollback();
                    throw ex;
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Uses the same commit-on-true, rollback-on-false-or-exception pattern as SaveUserTR,
        /// applied to clsFixedAssets.SaveData.
        /// </summary>
        [WebMethod]
        public bool SaveAsset(clsFixedAssets objAsset, bool isNew)
        {
            DbConnection conn = Common.GetConnection("Conn");

            try
            {
                DbTransaction tran = conn.BeginTransaction();
                try
                {
                    if (!objAsset.SaveData(isNew, conn, tran))
                    {
                        tran.Rollback();
                        return false;
                    }
                    tran.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    throw ex;
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// The public name GetServiceContractsForAsset maps to
        /// clsServiceContract.GetContractForAsset, which receives AssetCode before the connection.
        /// </summary>
        [WebMethod]
        public DataTable GetServiceContractsForAsset(string AssetCode)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsServiceContract.GetContractForAsset(AssetCode, conn, null);
            }
            finally
            {
                conn.Close();
            }
        }


        /// <summary>
        /// Returns the table from clsFixedAssets.GetAllAsset. No filtering or paging happens at
        /// this layer.
        /// </summary>
        [WebMethod]
        public DataTable GetAllAsset()
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsFixedAssets.GetAllAsset(conn, null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Delegates to clsFixedAssets.GetDistinctAsset. Which columns make rows distinct is
        /// decided there.
        /// </summary>
        [WebMethod]
        public DataTable GetDistinctAsset()
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsFixedAssets.GetDistinctAsset(conn, null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Reads stored items through clsFixedAssets.GetStoredItems, not through the direct item
        /// query used by GetAllItems.
        /// </summary>
        [WebMethod]
        public DataTable GetStoredItems()
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsFixedAssets.GetStoredItems(conn, null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returns the summary table built by clsFixedAssets.GetAssetSummary.
        /// </summary>
        [WebMethod]
        public DataTable GetAssetSummary()
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsFixedAssets.GetAssetSummary(conn, null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Same transactional pattern as SaveAsset, but the instance method called is
        /// SaveLocationMaster, not SaveData.
        /// </summary>
        [WebMethod]
        public bool SaveLocationMaster(clsLocationMasterNew obj, bool isNew)
        {
            DbConnection conn = Common.GetConnection("Conn");

            try
            {
                DbTransaction tran = conn.BeginTransaction();
                try
                {
                    if (!obj.SaveLocationMaster(isNew, conn, tran))
                    {
                        tran.Rollback();
                        return false;
                    }
                    tran.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    throw ex;
                }
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Lists all location masters through the static clsLocationMasterNew.GetAllLocationNew.
        /// </summary>
        [WebMethod]
        public DataTable GetAllLocationNew()
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsLocationMasterNew.GetAllLocationNew(conn, null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Fills a new clsLocationMasterNew by code, as GetAsset does for assets. The returned
        /// state for an unknown code depends on FillData.
        /// </summary>
        [WebMethod]
        public clsLocationMasterNew GetLocationMaster(string code)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                clsLocationMasterNew location = new clsLocationMasterNew();
                location.FillData(code, conn, null);
                return location;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returns the rows clsLocationMasterNew.GetSelectedLocation finds for LocCode.
        /// </summary>
        [WebMethod]
        public DataTable GetSelectedLocation(string LocCode)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsLocationMasterNew.GetSelectedLocation(LocCode, conn, null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Passes null where the save methods pass a transaction, and returns obj.updateDate's
        /// boolean directly. The caller-supplied clsLocationTr carries the values to write.
        /// </summary>
        [WebMethod]
        public bool updateDate(clsLocationTr obj)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return obj.updateDate(conn,null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returns the count that the supplied clsLocationTr computes in CountRows, using that
        /// object's own field values as its input.
        /// </summary>
        [WebMethod]
        public int CountRows(clsLocationTr obj)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return obj.CountRows(conn, null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Unlike SaveLocationMaster, opens no transaction here. The boolean from obj.SaveLocation
        /// is returned as is, with no commit or rollback at this layer.
        /// </summary>
        [WebMethod]
        public bool SaveLocation(clsLocationTr obj)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return obj.SaveLocation(conn, null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Maps to the lower-case clsLocationTr.getLocationsForAsset for the given asset code.
        /// </summary>
        [WebMethod]
        public DataTable GetLocationsForAsset(string code)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsLocationTr.getLocationsForAsset(code, conn, null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returns the full AMC list. The variants below narrow it by date range, vendor name, or
        /// both.
        /// </summary>
        [WebMethod]
        public DataTable GetAMC()
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsAMC.GetAMC(conn, null);
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// The clsAMC and clsComplaints calls take the connection and null first and the filter
        /// values after them, the reverse of the clsFixedAssets and clsPatient calls.
        /// </summary>
        [WebMethod]
        public DataTable GetAMCWithSelectedDate(DateTime startDate, DateTime EndDate)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsAMC.GetAMCWithSelectedDate(conn, null, startDate, EndDate);
            }
            finally
            {
                conn.Close();
            }
        }


        /// <summary>
        /// Combines the date range and vendorname filters in one clsAMC call.
        /// </summary>
        [WebMethod]
        public DataTable GetAMCWithDateAndSelectedVendor(DateTime startDate, DateTime EndDate, string vendorname)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsAMC.GetAMCWithDateAndSelectedVendor(conn, null, startDate, EndDate, vendorname);
            }
           
            finally
            {
                conn.Close();
            }
        }
        

        /// <summary>
        /// Returns all complaints from clsComplaints.GetComplaints, with no filter.
        /// </summary>
        [WebMethod]
        public DataTable GetComplaints()
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsComplaints.GetComplaints(conn, null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Passes the query text and the from and to range to clsComplaints.GetComplaintsRegister,
        /// after the connection and null.
        /// </summary>
        [WebMethod]
        public DataTable GetComplaintsRegister(string query, DateTime from, DateTime to)
        {
            DbConnection conn = Common.GetConnection("conn");
            try
            {
                return clsComplaints.GetComplaintsRegister(conn, null, query, from, to);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Complaint counterpart of GetAMCWithSelectedDate. Both dates are passed unchanged.
        /// </summary>
        [WebMethod]
        public DataTable GetComplaintsWithSelectedDate(DateTime startDate, DateTime EndDate)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsComplaints.GetComplaintsWithSelectedDate(conn, null, startDate, EndDate);
            }
            finally
            {
                conn.Close();
            }
        }


        /// <summary>
        /// Narrows complaints by both the date range and vendorname.
        /// </summary>
        [WebMethod]
        public DataTable GetComplaintsWithDateAndSelectedVendor(DateTime startDate, DateTime EndDate, string vendorname)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsComplaints.GetComplaintsWithDateAndSelectedVendor(conn, null, startDate, EndDate, vendorname);
            }
           
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Filters complaints by vendorname only, with no date bounds.
        /// </summary>
        [WebMethod]
        public DataTable GetComplaintsWithSelectedVendor(string vendorname)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsComplaints.GetComplaintsWithSelectedVendor(conn, null, vendorname);

            }

            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Filters AMC rows by vendorname only, with no date bounds.
        /// </summary>
        [WebMethod]
        public DataTable GetAMCWithSelectedVendor(string vendorname)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsAMC.GetAMCWithSelectedVendor(conn, null, vendorname);

            }

            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Expired AMC rows within the start and end dates. What counts as expired is decided in
        /// clsAMC.
        /// </summary>
        [WebMethod]
        public DataTable GetExpiredAMCWithSelectedDate(DateTime startDate, DateTime EndDate)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsAMC.GetExpiredAMCWithSelectedDate(conn, null, startDate,EndDate);
            }

            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Expired AMC rows filtered by both the date range and vendorname.
        /// </summary>
        [WebMethod]
        public DataTable GetExpiredAMCWithDateAndSelectedVendor(DateTime startDate, DateTime EndDate, string vendorname)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsAMC.GetExpiredAMCWithDateAndSelectedVendor(conn, null, startDate, EndDate, vendorname);
            }

            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// The public name GetAMCDue maps to clsAMC.GetAMCdue, with a lower-case d.
        /// </summary>
        [WebMethod]
        public DataTable GetAMCDue(DateTime startDate, DateTime EndDate)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsAMC.GetAMCdue(conn, null, startDate, EndDate);
            }

            finally
            {
                conn.Close();
            }
        }

		 /// <summary>
		 /// Register report for AMC: the query text is followed by the date range, after the
		 /// connection and null.
		 /// </summary>
		 [WebMethod]
        public DataTable GetAMCRegister(string query, DateTime startDate, DateTime EndDate)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsAMC.GetAMCRegister(conn, null, query, startDate, EndDate);
            }

            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Vendor list comes from clsAMC here, while GetVendorCombo reads vendors through
        /// clsCommon.
        /// </summary>
        [WebMethod]
        public DataTable GetDistinctVendor()
        { 
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsAMC.GetDistinctVendor(conn, null);
            }

            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Expired AMC rows for vendorname, with no date range.
        /// </summary>
        [WebMethod]
        public DataTable GetExpiredAMCWithSelectedVendor(string vendorname)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsAMC.GetExpiredAMCWithSelectedVendor(conn, null, vendorname);
            }

            finally
            {
                conn.Close();
            }
        }
              

        /// <summary>
        /// Transactional save for a clsServiceContract, using the same commit and rollback rules as
        /// SaveAsset.
        /// </summary>
        [WebMethod]
        public bool SaveServiceContract(clsServiceContract objAMC, bool isNew)
        {
            DbConnection conn = Common.GetConnection("Conn");

            try
            {
                DbTransaction tran = conn.BeginTransaction();
                try
                {
                    if (!objAMC.SaveData(isNew, conn, tran))
                    {
                        tran.Rollback();
                        return false;
                    }
                    tran.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    throw ex;
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Fills a new clsServiceContract by code, as GetAsset does. The returned state for an
        /// unknown code depends on FillData.
        /// </summary>
        [WebMethod]
        public clsServiceContract GetServiceContract(string code)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                clsServiceContract contract = new clsServiceContract();
                contract.FillData(code, conn, null);
                return contract;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returns the unfiltered contract list. The three methods below filter by date, vendor, or
        /// both.
        /// </summary>
        [WebMethod]
        public DataTable GetAllServiceContracts()
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsServiceContract.GetAllServiceContracts(conn, null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Date-range filter for service contracts, passed unchanged to clsServiceContract.
        /// </summary>
        [WebMethod]
        public DataTable GetServiceContractsWithSelectedDate(DateTime startDate, DateTime EndDate)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsServiceContract.GetServiceContractsWithSelectedDate(conn, null, startDate, EndDate);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Vendor-name filter for service contracts.
        /// </summary>
        [WebMethod]
        public DataTable GetServiceContractsWithSelectedVendor(string vendorname)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsServiceContract.GetServiceContractsWithSelectedVendor(conn, null, vendorname);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Combined date-range and vendor filter for service contracts.
        /// </summary>
        [WebMethod]
        public DataTable GetServiceContractsWithDateAndSelectedVendor(DateTime startDate, DateTime EndDate, string vendorname)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsServiceContract.GetServiceContractsWithDateAndSelectedVendor(conn, null, startDate, EndDate, vendorname);
            }

            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Vendor rows from clsCommon.GetVendorCombo, separate from the vendor list from clsAMC in
        /// GetDistinctVendor.
        /// </summary>
        [WebMethod]
        public DataTable GetVendorCombo()
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsCommon.GetVendorCombo(conn, null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Transactional save for a clsComplaints, using the same commit-on-true and
        /// rollback-on-false-or-exception rules as the other Save methods.
        /// </summary>
        [WebMethod]
        public bool SaveComplaint(clsComplaints objComplaint, bool isNew)
        {
            DbConnection conn = Common.GetConnection("Conn");

            try
            {
                DbTransaction tran = conn.BeginTransaction();
                try
                {
                    if (!objComplaint.SaveData(isNew, conn, tran))
                    {
                        tran.Rollback();
                        return false;
                    }
                    tran.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    throw ex;
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Fills a new clsComplaints by code. The returned state for an unknown code depends on
        /// FillData.
        /// </summary>
        [WebMethod]
        public clsComplaints GetComplaint(string code)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                clsComplaints complaint = new clsComplaints();
                complaint.FillData(code, conn, null);
                return complaint;
            }
            finally
            {
                conn.Close();
            }
        }

      

        /// <summary>
        /// Complaints linked to AssetCode. As in GetServiceContractsForAsset, the code goes before
        /// the connection in this call.
        /// </summary>
        [WebMethod]
        public DataTable GetComplaintsForAsset(string AssetCode)
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                return clsComplaints.GetComplaintsForAsset(AssetCode, conn, null);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// The only method here that builds its own SQL. It selects Code and Name from
        /// erp_store_itemmaster and passes that text and a second string to Common.GetTable.
        /// </summary>
        [WebMethod]
        public DataTable GetAllItems()
        {
            DbConnection conn = Common.GetConnection("Conn");
            try
            {
                String strSql="Select Code,Name From erp_store_itemmaster";

                return Common.GetTable(strSql,"Erp_store_itemmaster",conn,null);
                
            }
            finally
            {
                conn.Close();
            }
        }
        
    }
}
