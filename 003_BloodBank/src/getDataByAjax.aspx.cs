/*
 * Serves lookups for client-side scripts: the code and type query-string values pick one fetch
 * method, which loads a DataTable through TableOperation, clsQuery, clsDonarInfo,
 * clsDonarScreening or clsBreakComponent and writes it back as XML. The methods share one
 * sequence: fetch the table, serialize it with DataTable.WriteXml into a StringWriter, write an
 * XML declaration followed by that text, mark the response as not cacheable, and call Response.End
 * so the page's own markup is not appended. A type that matches no branch runs no method, so the
 * normal page renders with the text/xml content type already set.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.IO;
using TelreTor;

namespace BloodBank
{
    public partial class getDataByAjax : System.Web.UI.Page
    {
        /// <summary>
        /// Lookup key from the query string, passed to the chosen method, which either quotes it
        /// into a where clause or hands it to a query helper.
        /// </summary>
        string code;
        /// <summary>
        /// Selects the method; both sides are trimmed and upper-cased before comparing, so
        /// "DonorInfo " and "donorinfo" both reach getDonar.
        /// </summary>
        string type;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.code = Common.MyCStr(Request.QueryString["code"]);
            this.type = Common.MyCStr(Request.QueryString["type"]);

            // Set before dispatch, so the response is marked as XML even when no method runs or a
            // method skips its own ContentType line.
            Response.ContentType = "text/xml";
            if (type.Trim().ToUpper() == "donorinfo".ToUpper())
            {
                getDonar(code);
            }
            else if (type.Trim().ToUpper() == "blcompinfo".ToUpper())
            {
                getBLCompinfo(code);
            }
            else if (type.Trim().ToUpper() == "patientinfo".ToUpper())
            {
                getpatientinfo(code);
            }
            else if (type.Trim().ToUpper() == "getqty".ToUpper())
            {
                getDefaultQty(code);
            }
            else if (type.Trim().ToUpper() == "getRequestInfo".ToUpper())
            {
                getRequestInfo(code);
            }
            else if (type.Trim().ToUpper() == "getBloodGroup".ToUpper())
            {
                getBloodGroup(code);
            }
            else if (type.Trim().ToUpper() == "getAllBloodGroup".ToUpper())
            {
                // getAllBloodGroup and getAllBloodComp ignore code and list all rows not marked
                // notinuse=1.
                getAllBloodGroup();
            }
            else if (type.Trim().ToUpper() == "getAllBloodComp".ToUpper())
            {
                getAllBloodComp();
            }
            else if (type.Trim().ToUpper() == "getPendingRequestforIssue".ToUpper())
            {
                getPendingRequestforIssue(code);
            }
            else if (type.Trim().ToUpper() == "donationinfo".ToUpper())
            {
                getDonationInfo(code);
            }
            else if (type.Trim().ToUpper() == "getdonartypeinfo".ToUpper())
            {
                getdonartypeinfo(code);
            }
            else if (type.Trim().ToUpper() == "getunitinfo".ToUpper())
            {
                getunitinfo(code);
            }
            else if (type.Trim().ToUpper() == "getquesinfo".ToUpper())
            {
                getquesinfo(code);
            }
            else if (type.Trim().ToUpper() == "getScreeninginfo".ToUpper())
            {
                getScreeningInfo(code);
            }
            else if (type.Trim().ToUpper() == "getDonarDonationinfo".ToUpper())
            {
                getDonarDonationInfo(code);
            }
            else if (type.Trim().ToUpper() == "breakComponent".ToUpper())
            {
                // Takes no code; it reads its date range from the fromdate and todate query-string
                // values instead.
                getBreakComponent();
            }
            else if (type.Trim().ToUpper() == "getTestValues".ToUpper())
            {
                getTestValues(code);
            }
        }

        private void getquesinfo(string code)
        {
            // Clear drops any buffered output, so the XML declaration is the first thing sent.
            Response.Clear();
            // The code is matched as a quoted string literal after escapeQuote doubles its
            // apostrophes.
            DataTable dt = TableOperation.getTable("AP_QuesMast", "code='" + escapeQuote(code) + "'", "", "");
            // When the table is null, nothing is written and End is not reached, so the request
            // continues into normal page rendering.
            if (dt != null)
            {
                dt = checkNull(dt);
                using (StringWriter sw = new StringWriter())
                {
                    // WriteXml emits one element per row with a child per column; columns whose
                    // value is DBNull are left out of that row's element, so scripts must handle
                    // absent fields.
                    dt.WriteXml(sw);
                    string result = sw.ToString();
                    Response.ContentType = "text/xml";
                    // The declaration goes out before the serialized table so that it opens the
                    // response body.
                    Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                    Response.Write(result);	
                    // Expires 0 and no-cache make the browser fetch afresh on every lookup instead
                    // of reusing an earlier answer for the same URL.
                    Response.Expires = 0;
                    Response.CacheControl = "no-cache";
                    // End stops the request here by throwing ThreadAbortException, skipping the
                    // rest of the page life cycle, so no page markup follows the XML and nothing
                    // after this call runs.
                    Response.End();
                }
            }
        }
        
        protected void getDonar(string code)
        {
            Response.Clear();

            // The donor lookup is left to clsDonarInfo.getDonarDetail, which receives the code as
            // read from the query string.
            DataTable dt = clsDonarInfo.getDonarDetail(code);
            if (dt != null)
            {
                dt = checkNull(dt);
                using (StringWriter sw = new StringWriter())
                {
                    dt.WriteXml(sw);
                    string result = sw.ToString();
                    Response.ContentType = "text/xml";
                    Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                    Response.Write(result);	
                    Response.Expires = 0;
                    Response.CacheControl = "no-cache";
                    Response.End();
                }
            }
        }

        protected void getBLCompinfo(string code)
        {
            Response.Clear();

            // Returns the full blood-component row or rows matching the code.
            DataTable dt = TableOperation.getTable("AP_BloodCompMast", "code='" + escapeQuote(code) + "'", "", "");
            
            using (StringWriter sw = new StringWriter())
            {
                dt.WriteXml(sw);
                string result = sw.ToString();
                Response.ContentType = "text/xml";
                Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                Response.Write(result);		
                Response.Expires = 0;
                Response.CacheControl = "no-cache";
                Response.End();
            }
        }

        protected void getpatientinfo(string code)
        {
            // The left outer joins keep the bill row even when no patient or consultant row
            // matches, and those columns then come back null; the consultant's name is returned as
            // refferBy.
            string qry = "select bills.patno,patient.name,patient.sex,patient.age,patient.blgroup,consmast.name as refferBy,bills.LastRoom" +
               " from Bills left outer join " +
               " patient on bills.pcode=patient.code left outer join consmast on consmast.code=bills.consinch" +
               " where BILLS.PATNO='" + escapeQuote(code) + "'";
            DataTable dt = TableOperation.getTableByQuery(qry);
            dt = checkNull(dt);
            if (dt != null)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dt.WriteXml(sw);
                    string result = sw.ToString();
                    Response.ContentType = "text/xml";
                    Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                    Response.Write(result);
                }
            }
            // Here the expiry headers and End sit outside the null check, so the request always
            // ends, with an empty body when no table came back.
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.End();
        }

        protected void getDonarDonationInfo(string code)
        {
            // The donor's donation history comes from clsDonarInfo; the code is passed as is.
            DataTable dt = clsDonarInfo.getDonarDonationDetail(code);
            string result = "";
            if (dt != null)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dt.WriteXml(sw);
                    result = sw.ToString();
                    Response.ContentType = "text/xml";
                    Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                    Response.Write(result);
                }
            }
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.End();
        }

        protected void getTestValues(string code)
        {
            DataTable dt = clsDonarScreening.getBloodTestValue(code);
            string result = "";
            if (dt != null)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dt.WriteXml(sw);
                    result = sw.ToString();
                    Response.ContentType = "text/xml";
                    Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                    Response.Write(result);
                }
            }
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.End();
        }

        protected void getScreeningInfo(string code)
        {
            DataTable dt = clsDonarScreening.getDonarScreeeing(code);
            if (dt != null)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dt.WriteXml(sw);
                    string result = sw.ToString();
                    Response.ContentType = "text/xml";
                    Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                    Response.Write(result);
                }
            }
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.End();
        }

        protected void getDefaultQty(string code)
        {
            // The third argument narrows the select to the defaultqty column, so the XML carries
            // only that value for the component code.
            DataTable dt = TableOperation.getTable("AP_BloodCompMast", "code='" + escapeQuote(code) + "'", "defaultqty", "");
            dt = checkNull(dt);
            if (dt != null)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dt.WriteXml(sw);
                    string result = sw.ToString();
                    Response.ContentType = "text/xml";
                    Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                    Response.Write(result);
                }
            }
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.End();
        }

        protected void getRequestInfo(string code)
        {
            // The code is handed to clsQuery.getAllRequest to build the query rather than being
            // quoted here.
            DataTable dt = TableOperation.getTableByQuery(clsQuery.getAllRequest(code));
            if (dt != null)
            {
                dt = checkNull(dt);
                using (StringWriter sw = new StringWriter())
                {
                    dt.WriteXml(sw);
                    string result = sw.ToString();
                    Response.ContentType = "text/xml";

                    Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                    Response.Expires = 0;
                    Response.CacheControl = "no-cache";
                    Response.Write(result);
                }
            }
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.End();
        }

        protected void getBloodGroup(string code)
        {
            // Lists the columns explicitly, so the XML carries exactly these eight fields for each
            // matching group.
            DataTable dt = TableOperation.getTable("AP_BloodGroupMast", "code='" + escapeQuote(code) + "'", "code,name,rhtype,notinuse,createby,createdate,moduser,moddate", "");
            if (dt != null)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dt.WriteXml(sw);
                    string result = sw.ToString();
                    Response.ContentType = "text/xml";
                    Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                    Response.Write(result);
                }
            }
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.End();
        }
        protected void getAllBloodGroup()
        {
            // The column expression joins name and rhtype with a space under the name alias, so
            // name A with rhtype Pos is sent as "A Pos"; the last argument orders by name.
            DataTable dt = TableOperation.getTable("AP_BloodGroupMast", "notinuse<>1", "code,name +' '+ rhtype as name", "name");
            if (dt != null)
            {
                StringWriter sw = new StringWriter();
                dt.WriteXml(sw);
                string result = sw.ToString();
                Response.ContentType = "text/xml";
                Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                Response.Write(result);
            }
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.End();
        }
        protected void getAllBloodComp()
        {
            // Uses the same filter as the blood-group list, returning only code and name.
            DataTable dt = TableOperation.getTable("AP_BloodCompMast", "notinuse<>1", "code,name", "name");
            if (dt != null)
            {
                StringWriter sw = new StringWriter();
                dt.WriteXml(sw);
                string result = sw.ToString();
                Response.ContentType = "text/xml";
                Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                Response.Write(result);
            }
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.End();
        }
        protected void getPendingRequestforIssue(string code)
        {
            // Here code narrows the pending-for-issue query, while the request search page calls
            // the same builder with an empty string for its full list.
            DataTable dt = TableOperation.getTableByQuery(clsQuery.getPendingRequestforIssue(code));
            if (dt != null)
            {
                dt = checkNull(dt);
                using (StringWriter sw = new StringWriter())
                {
                    dt.WriteXml(sw);
                    string result = sw.ToString();
                    Response.ContentType = "text/xml";
                    Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                    Response.Write(result);
                }
            }
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.End();
        }
        protected void getDonationInfo(string code)
        {
            Response.Clear();

            DataTable dt = clsDonarInfo.getDonationDetail(code);
            if (dt != null)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dt.WriteXml(sw);
                    string result = sw.ToString();
                    Response.ContentType = "text/xml";
                    Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                    Response.Write(result);
                    Response.Expires = 0;
                    Response.CacheControl = "no-cache";
                    Response.End();
                }
            }
        }

        protected void getBreakComponent()
        {
            Response.Clear();
            // Convert.ToDateTime parses with the current culture; a missing value becomes
            // DateTime.MinValue and an unparseable one throws FormatException.
            DateTime fromdt = Convert.ToDateTime(Request.QueryString["fromdate"]);
            DateTime todt = Convert.ToDateTime(Request.QueryString["todate"]);
            DataTable dt = clsBreakComponent.getBreakComponents(fromdt, todt);
            if(dt!=null)
            {
                using (StringWriter sw = new StringWriter())
                {
                    dt.WriteXml(sw);
                    string result = sw.ToString();
                    Response.ContentType = "text/xml";
                    Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                    Response.Write(result);
                    Response.Expires = 0;
                    Response.CacheControl = "no-cache";
                    Response.End();
                }
            }
        }

        protected void getdonartypeinfo(string code)
        {
            Response.Clear();

            // Donor-type row matched by code in the same way as the other master-table lookups.
            DataTable dt = TableOperation.getTable("AP_DonarTypMast","code='"+escapeQuote(code)+"'","","");
            if (dt != null)
            {
                dt = checkNull(dt);
                using (StringWriter sw = new StringWriter())
                {
                    dt.WriteXml(sw);
                    string result = sw.ToString();
                    Response.ContentType = "text/xml";
                    Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                    Response.Write(result);
                    Response.Expires = 0;
                    Response.CacheControl = "no-cache";
                    Response.End();
                }
            }
        }

        protected void getunitinfo(string unitno)
        {
            Response.Clear();

            // The parameter is a unit number here and is passed to clsQuery.getunitInfo to build
            // the query.
            DataTable dt = TableOperation.getTableByQuery(clsQuery.getunitInfo(unitno));
            if (dt != null)
            {
                dt = checkNull(dt);
                using (StringWriter sw = new StringWriter())
                {
                    dt.WriteXml(sw);
                    string result = sw.ToString();
                    Response.ContentType = "text/xml";
                    Response.Write("<?xml version='1.0' encoding='ISO-8859-1'?>");
                    Response.Write(result);
                    Response.Expires = 0;
                    Response.CacheControl = "no-cache";
                    Response.End();
                }
            }
        }


        private DataTable checkNull(DataTable dt)
        {
            return dt;
        }

        /// <summary>
        /// Doubles each apostrophe, so ab'c becomes ab''c and stays one SQL string literal; null
        /// stays null, and concatenating null into a where clause gives code=''.
        /// </summary>
        private static string escapeQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
