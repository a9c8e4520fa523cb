/*
 * Builds the SQL text used by the blood bank pages: request lists, stock balances, and donor and
 * unit lookups. Apart from escapeSql, each method only builds and returns a query string for a
 * caller to run. Arguments are embedded as quoted literals after escapeSql doubles their single
 * quotes. Stock figures come from Ap_CompStockTR by summing qty times ri, with each transaction
 * joined to its Ap_CompStock header for unit and blood group. Several builders return an empty
 * string instead of throwing, for example on a null argument.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelreTor;
namespace BloodBank 
{
    public class clsQuery
    {
        /// <summary>
        /// Doubling each quote, so that a'b becomes a''b, lets the value sit inside a '...'
        /// literal. A null value is returned unchanged and concatenates as empty text.
        /// </summary>
        internal static string escapeSql(string value)
        {
            if (value == null)
                return value;
            return value.Replace("'", "''");
        }
        /// <summary>
        /// Lists requests that have no row in AP_CrossMatch yet. The patient name is reached
        /// through bills by patno, so a request without a matching bill gets a null name.
        /// </summary>
        public static string getPendingRequest()
        {
            string str = "select  Ap_BloodRequest.code as RequestNo,Patient.Name as patName,Ap_BloodRequest.requestDate,Ap_BloodRequest.reqqty,Ap_BloodRequest.qtyinunit,AP_BloodCompMast.Name As Component,AP_BloodCompMast.code As CompCode from Ap_BloodRequest " +
                " left outer join bills on bills.patno=Ap_BloodRequest.patno   " +
                " left outer join patient on  patient.code=bills.pcode " +
                " left outer join ap_bloodCompMast on ap_bloodCompMast.code=Ap_BloodRequest.Requirecomponent " +
                " where Ap_BloodRequest.code not in (select AP_CrossMatch.reqNo from AP_CrossMatch)";
              return str;
        }
        /// <summary>
        /// Returns the same columns as getPendingRequest, but for one request code, whether or not
        /// it has been cross-matched.
        /// </summary>
        public static string  getAllRequest(string code)
        {
            string str = "select  Ap_BloodRequest.code as RequestNo,Patient.Name as patName,Ap_BloodRequest.requestDate,Ap_BloodRequest.reqqty,Ap_BloodRequest.qtyinunit,AP_BloodCompMast.Name As Component,AP_BloodCompMast.code As CompCode from Ap_BloodRequest" +
                " left outer join bills on  bills.patno=Ap_BloodRequest.patno " +
                " left outer join patient on patient.code=bills.pcode " +
                " left outer join ap_bloodCompMast on ap_bloodCompMast.code=Ap_BloodRequest.Requirecomponent  ";
              str += "Where Ap_BloodRequest.code='" + escapeSql(code) + "'";
              return str;
        }
        /// <summary>
        /// The where test on AP_CrossMatch.reqno drops requests that have no cross-match. Only
        /// accepted cross-matches whose request is not yet in AP_IssueBlood remain.
        /// </summary>
        public static string getPendingRequestforIssue(string code)
        {
            string str = "select Ap_BloodRequest.Code as RequestNo,requestDate,AP_CrossMatch.unitNO,Patient.name as patName,RequireDate, AP_BloodCompMast.code as compcode, "+
                        "Ap_BloodRequest.reqqty,Ap_BloodRequest.qtyinunit,AP_DonationDetails.code as DonationNo,AP_BloodCompMast.defaultqty,AP_CrossMatch.code as crosscode, "+
                        "AP_BloodGroupMast.name as BLGroup,AP_BloodCompMast.name as Component from Ap_BloodRequest left outer join bills on bills.patno=Ap_BloodRequest.patno " +
                        "left outer join AP_BloodCompMast on AP_BloodCompMast.code=Ap_BloodRequest.requirecomponent left outer join patient on patient.code=bills.pcode " +
                        "left outer join AP_BloodGroupMast on AP_BloodGroupMast.code=patient.BLgroup left outer join AP_CrossMatch on AP_CrossMatch.reqno=Ap_BloodRequest.code " +
                        "left outer join AP_DonationDetails on AP_DonationDetails.unitNO=AP_CrossMatch.unitNO " +
                        "where Ap_BloodRequest.code =AP_CrossMatch.reqno and AP_CrossMatch.isaccept =1 and Ap_BloodRequest.code not in (select AP_IssueBlood.RequestNo from AP_IssueBlood) ";
            // A blank code keeps all such requests. A null code throws here, because this method
            // has no catch.
            if (code.Trim().Length>0)
            {
                str += " and Ap_BloodRequest.code='" + escapeSql(code) + "'";
            }
            return str;
        }
        /// <summary>
        /// Lists stock balances per unit, blood group and component for the given donors. Any
        /// component of a unit that already has a cross-match for that component is left out.
        /// </summary>
        public static string getDonationInfo(System.Collections.ArrayList DonarCode)
        {
            try
            {
                // Balance example: a receipt of 3 with ri 1 and an issue of 1 with ri -1 give 3*1
                // + 1*(-1) = 2.
                string query = "SELECT FINAL2.UNITNO,AP_BLOODGROUPMAST.NAME AS BLGROUP,AP_BLOODCOMPMAST.NAME AS COMPNAME,FINAL2.BALANCE,AP_DONARINFO.NAME, AP_DONARINFO.GUARDIAN FROM "
            + "(SELECT * FROM ( SELECT AP_COMPSTOCK.UNITNO,AP_COMPSTOCK.BLGROUP,AP_COMPSTOCKtr.COMPCODE,SUM(AP_COMPSTOCKtr.QTY*AP_COMPSTOCKtr.RI) AS BALANCE FROM "
            + "AP_COMPSTOCKtr "
            + "LEFT OUTER JOIN AP_COMPSTOCK ON AP_COMPSTOCKTR.STOCKCODE=AP_COMPSTOCK.CODE "
            + " GROUP BY AP_COMPSTOCK.UNITNO,AP_COMPSTOCK.BLGROUP,AP_COMPSTOCKtr.COMPCODE ) FINAL "
            + "WHERE NOT EXISTS( SELECT 1 FROM "
            + "AP_CROSSMATCH WHERE AP_CROSSMATCH.REQUIRECOMPONENT= FINAL.COMPCODE AND AP_CROSSMATCH.UNITNO=FINAL.UNITNO)) FINAL2 "
            + " LEFT OUTER JOIN AP_DONATIONDETAILS ON AP_DONATIONDETAILS.UNITNO=FINAL2.UNITNO "
            + "LEFT OUTER JOIN AP_DONARINFO ON AP_DONARINFO.CODE=AP_DONATIONDETAILS.DONARCODE "
            + "LEFT OUTER JOIN AP_BLOODCOMPMAST ON AP_BLOODCOMPMAST.CODE=FINAL2.COMPCODE "
            + "LEFT OUTER JOIN AP_BLOODGROUPMAST ON AP_BLOODGROUPMAST.CODE=FINAL2.BLGROUP";
                // An empty list adds where 1=2, which returns no rows but keeps the same columns.
                // A null list throws, and the catch returns an empty string.
                if (DonarCode.Count > 0)
                {
                    query = query + " where ap_donationDetails.donarcode in " + TelreTor.Common.GetmultiCollString(DonarCode);
                }
                else query = query + " where 1=2";
                return query;
            }
            catch{
                return "";
            }

        }
        /// <summary>
        /// Totals the available quantity per blood group and component. The names go through max()
        /// because only the two codes are grouped.
        /// </summary>
        public static string getStock(string idate)
        {
            try
            {
                string str = " select AP_Compstock.blgroup  blcode,max(ap_bloodGroupMast.name) BLGROUP, AP_Compstocktr.compcode  COMPCODE,max(ap_bloodCompMast.name) compname, sum(AP_Compstocktr.qty*AP_Compstocktr.RI) as availqty from AP_Compstocktr " +
                               " left outer join AP_Compstock on AP_Compstock.code=AP_Compstocktr.stockcode" +
                               " left outer join ap_bloodGroupMast on ap_bloodGroupMast.code=AP_Compstock.blgroup" +
                               " left outer join ap_bloodCompMast on ap_bloodCompMast.code=AP_Compstocktr.compcode";
                // A non-empty idate keeps only transactions dated on or before it, inclusive.
                if (idate.Length > 0)
                {
                    str = str + " where AP_Compstocktr.idate<= '" + escapeSql(idate) + "'";
                }

                str += " group by AP_Compstock.blgroup,AP_Compstocktr.compcode ";
                // Upper-casing covers the whole query, so the embedded date literal is upper-cased
                // too.
                return str.ToUpper();
            }
            catch
            {
                return "";
            }

        }
         public static string getDonarInfo(string fromDate, string toDate)
        {
            try
            {
                // The sex column maps M and F to words and null to Not Define. Any other value
                // gives null, because the case has no else.
                string str = "select ap_donarinfo.code,ap_donarinfo.name,ap_DonarTypMast.name as type, sex=case when sex='M' then 'Male' when sex='F' then 'Female'when sex is null then 'Not Define' end, "
                            + "ap_donarinfo.age,ap_donarinfo.sex,ap_donarinfo.MobileNo,ap_BloodGroupMast.name as BLGROUP,ap_donationDetails.donationdate "
                            + "from ap_donarinfo "
                            + "left outer join ap_donationDetails on ap_donationDetails.donarcode=ap_donarinfo.code "
                            + "left outer join ap_BloodGroupMast on ap_BloodGroupMast.code=ap_donarinfo.bloodgroup "
                            + "left outer join ap_DonarTypMast on ap_DonarTypMast.code=ap_donarinfo.type ";
                // Only fromDate is checked. When it is present, both bounds apply inclusively: the
                // lower is written as a day, the upper with hours and minutes. Without it, each
                // donor is listed once per donation, or once with nulls if there are none.
                if (fromDate.Length > 0)
                {
                    str = str + "where ap_donationDetails.donationdate>='" + TelreTor.Common.MyCDate(fromDate, "dd/MMM/yyyy 00:00").ToString("dd/MMM/yyyy") + "' and ap_donationDetails.donationdate<='" + TelreTor.Common.MyCDate(toDate, "dd/MMM/yyyy 23:59").ToString("dd/MMM/yyyy HH:mm") + "'";
                }
                return str.ToUpper();
            }
            catch
            {
                return "";
            }
        }

        public static string getcompStockDetail(string blgroup, string compcode, string fromdate, string todate)
        {
            try
            {

                // Grouping by component, date and ri gives one row per date and direction. recqty
                // is filled for ri 1 and issueqty for ri -1, with the other left null. balance is
                // returned as an empty column.
                string str = "select ap_compstocktr.compcode,recqty=case when(ri=1) then sum(ap_compstocktr.qty) " +
                                "end,issueqty=case when(ri=-1) then sum(ap_compstocktr.qty) end,'' as balance,ap_compstocktr.idate " +
                                "from ap_compstocktr left outer join ap_compstock on ap_compstock.code=ap_compstocktr.stockcode where " +
                                "ap_compstock.blgroup='" + escapeSql(blgroup) + "' and ap_compstocktr.compcode='" + escapeSql(compcode) + "'  and ap_compstocktr.idate>='" + escapeSql(fromdate) + "' and ap_compstocktr.idate<='" + escapeSql(todate) + "' group by ap_compstocktr.compcode,ap_compstocktr.idate ,ap_compstocktr.ri";

                return str.ToUpper();
            }
            catch
            {
                return "";
            }
        }
         public static string getunitInfo(string unitno)
        {
            try
            {
                // A blank unit number returns the group of every stock header. The whole query,
                // the unit number literal included, is lower-cased before it is returned.
                string str = "select ap_compstock.blgroup as blcode,ap_bloodGroupMast.name as blgroup from  ap_compstock left outer join ap_bloodGroupMast on ap_bloodGroupMast.code=ap_compstock.blgroup ";

                if (unitno.Trim().Length > 0)
                {
                    str = str + "where ap_compstock.unitno='" + escapeSql(unitno) + "' ";
                }
                return str.ToLower();
            }
            catch
            {
                return "";
            }

        }
    }
}
