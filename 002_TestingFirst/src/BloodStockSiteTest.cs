/*
 * Drives a unit of blood through the blood-bank site in order. Donate creates a fresh group, donor
 * type and component and registers a donation of 450. Split breaks that donation into 300 of the
 * component, Request asks for two units for the seeded patient, CrossMatch records the result, and
 * Issue issues one unit of 100. Each helper depends on the state the one before it leaves, and the
 * tests check the pending lists, searches, stock (300 received less 100 issued gives 200) and
 * ledger. Other tests cover the opening balance and the query log, and some checks read the
 * database directly through WebFormClient.Sql.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestingFirst
{
    /// <summary>
    /// The blood-bank site's requests and stock (003), over HTTP on 127.0.0.1:BLOODBANK_PORT (default 8082):
    /// a unit from donation to components, a request through cross-match to issue, the stock and its
    /// ledger, the opening balance and the SQL log viewer.
    /// </summary>
    [TestClass()]
    public class BloodStockSiteTest
    {
        /// <summary>
        /// Day/abbreviated month/year, the format the site's date fields take. Both are fixed once,
        /// when the class is first used.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("dd/MMM/yyyy"), Yesterday = DateTime.Today.AddDays(-1).ToString("dd/MMM/yyyy");

        /// <summary>The text of the first element named tag in the XML of getDataByAjax.</summary>
        static string Xml(WebFormClient web, string tag)
        {
            // Returns the text of the first match, or an empty string when the tag is missing or
            // empty; the issue test relies on that empty string. [^<]* accepts only plain text,
            // not child elements.
            return Regex.Match(web.Html, "<" + tag + ">([^<]*)</").Groups[1].Value;
        }

        /// <summary>A new blood group; returns its code.</summary>
        internal static string Group(WebFormClient web, string name)
        {
            web.Get("BloodGroupMaster.aspx");
            web.Submit("btnSave", "txtName", name, "txtRhTyp", "+ve", "txtencodedate", Today);
            // The page shows the new group's code in txtCode after saving.
            return web.Value("txtCode");
        }

        /// <summary>A new donor type; returns its code.</summary>
        internal static string DonorType(WebFormClient web, string name)
        {
            web.Get("frmDonarTypeMaster.aspx");
            web.Submit("btnSave", "txtName", name);
            return web.Value("txtCode");
        }

        /// <summary>A new group, donor type and component (100 a unit) and a donation of 450 in the group, found among
        /// the units not yet split; returns unit, group code, component code, the name of all four.</summary>
        static string[] Donate(WebFormClient web)
        {
            string name = WebFormClient.Unique("BS");
            string group = Group(web, name), type = DonorType(web, name);
            web.Get("frmComponentMaster.aspx");
            // A default of 100 for each unit makes the two-unit request below total 200.
            web.Submit("btnSave", "txtdesc", name, "txtExdays", "35", "txtdefault", "100");
            string comp = web.Value("txtCode");
            web.Get("DonarRegistration.aspx");
            web.Submit("btnSave", "txtDonarName", name, "txtRecvQty", "450", "txtBLGroup", group, "txtDonarTyp", type);
            web.Get("frmPendingBloodToComp.aspx");
            // The unit number is taken from the pending list's link for this run's group, which
            // only this donation has. \w+ leaves the value empty when the unit is not listed.
            return new[] { Regex.Match(web.Html, "unitNo=(\\w+)&amp;blgroup=" + group).Groups[1].Value, group, comp, name };
        }

        /// <summary>Splits the unit (collected on collDate, default today) into 300 of the component, as frmCompStock's script saves its rows.</summary>
        static string Split(WebFormClient web, string[] unit, string collDate = null)
        {
            // The unit's details arrive in the query string, as the pending list links them, with
            // 450 available.
            web.Get("frmCompStock.aspx?isOld=true&unitNo=" + unit[0] + "&blgroup=" + unit[1] + "&colldate=" + (collDate ?? Today) + "&availqty=450");
            // Posts a page callback whose parameter is an Items XML with one row: 300 of the
            // component, expiring 35 days ahead. The returned text holds "True" when the rows are
            // saved.
            return web.Submit(null, "__CALLBACKID", "__Page", "__CALLBACKPARAM",
                "<Items><Item BlComp=\"" + unit[2] + "\" ExpiryDate=\"" + DateTime.Today.AddDays(35).ToString("dd/MMM/yyyy") + "\" Qty=\"300\"/></Items>");
        }

        /// <summary>Splits the unit, then requests 2 units of the component for the seeded patient; returns the request number.</summary>
        static string Request(WebFormClient web, string[] unit)
        {
            Split(web, unit);
            web.Get("frmBloodRequest.aspx");
            // Two units totalling 200 of the component for inpatient number IP000001, required
            // today.
            web.Submit("btnSave", "txtIPDNo", "IP000001", "drpReqComp", unit[2], "txtNoOfUnit", "2", "txtReqQty", "200", "txtRequiredate", Today);
            // After saving, the site redirects to a URL that carries RequestNo, and the number is
            // read from there.
            return Regex.Match(web.Url.Query, "RequestNo=(\\w+)").Groups[1].Value;
        }

        /// <summary>Cross-matches the unit for the request; the page's script takes the unit's group from getunitinfo.</summary>
        static void CrossMatch(WebFormClient web, string request, string[] unit, string result)
        {
            web.Get("getDataByAjax.aspx?type=getunitinfo&code=" + unit[0]);
            // blcode is the unit's group code, which is posted with the cross-match.
            string blcode = Xml(web, "blcode");
            web.Get("frmCrossMatchDetail.aspx?RequestNo=" + request);
            // result is the ID of the chosen radio button, either rdoAccepted or rdoReject.
            web.Submit("btnSave", "txtUnitNo", unit[0], "blcode", blcode, "txtcrossMatchBy", "lab", "result", result);
        }

        /// <summary>Issues one unit (100) of the request on the date, its fields filled from getPendingRequestforIssue as the page's script fills them.</summary>
        static void Issue(WebFormClient web, string request, string date)
        {
            web.Get("getDataByAjax.aspx?type=getPendingRequestforIssue&code=" + request);
            // The array alternates form IDs and values. Entries at odd positions 1 through 13
            // start as names of tags in the lookup's XML, and the loop replaces them with those
            // tags' values; for example, "RequestNo" becomes the request number. Positions 15, 17
            // and 19 hold the literal 1, 100 and the date.
            string[] fields = { "txtReqNo", "RequestNo", "crossmatch", "crosscode", "compCode", "compcode", "txtUnitNo", "unitNO",
                "txtDonationNo", "DonationNo", "txtReqComp", "Component", "txtBLGroup", "BLGroup", "txtIssueUnit", "1", "txtIssueQty", "100", "txtIssueDate", date };
            // Here i takes the values 1, 3 up to 13, which are the seven tag names.
            for (int i = 1; i < 14; i += 2) fields[i] = Xml(web, fields[i]);
            web.Get("frmIssueBlood.aspx");
            web.Submit("ImageButton1", fields);
        }

        [TestMethod()]
        public void Split_PendingUnit_ListedAsComponentsMadeAndNoLongerPending()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string[] unit = Donate(web);
            StringAssert.StartsWith(unit[0], "UNT");
            // The split is made with yesterday as the collection date, and the CB stock row must
            // carry that date, so the date passed reaches the stock record.
            StringAssert.Contains(Split(web, unit, Yesterday), "True");
            Assert.AreEqual(DateTime.Today.AddDays(-1), WebFormClient.Sql("select collectiondate from Ap_CompStock where unitno = @p0 and tc = 'CB'", unit[0]));
            web.Get("frmPendingBloodToComp.aspx");
            // The "&" after the unit number stops a longer unit number that starts the same way
            // from matching.
            Assert.IsFalse(web.Html.Contains("unitNo=" + unit[0] + "&"));
            web.Get("frmBreakComponent.aspx");
            // The break-component page lists the unit with the 300 made from it.
            StringAssert.Matches(web.Html, new Regex(">" + unit[0] + "</span>.*?>300</span>", RegexOptions.Singleline));
        }

        [TestMethod()]
        public void Request_Saved_PendingForCrossMatchUntilCrossMatched()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string[] unit = Donate(web);
            string request = Request(web, unit);
            Assert.AreEqual("/frmCrossMatchDetail.aspx", web.Url.AbsolutePath);
            // The cross-match page shows the seeded patient's name for inpatient number IP000001.
            Assert.AreEqual("Ravi Kumar", web.Value("txtPatName"));
            // the page's script looks up the default quantity of the component selected first, by its code
            web.Get("frmBloodRequest.aspx");
            // The component selected first has its code in the getDefaultQty call the page writes.
            StringAssert.Contains(web.Html, "getDefaultQty('" + Regex.Match(web.Html, "<option selected=\"selected\" value=\"(\\w+)\"").Groups[1].Value + "');");
            web.Get("frmRequestSearch.aspx");
            web.Submit("btnSearch", "txtSearch", request);
            StringAssert.Contains(web.Html, "<td>" + request + "</td>");
            CrossMatch(web, request, unit, "rdoReject");
            web.Get("frmRequestSearch.aspx");
            web.Submit("btnSearch", "txtSearch", request);
            // Once cross-matched, even with a rejection, the request no longer shows among those
            // pending for cross-match.
            Assert.IsFalse(web.Html.Contains("<td>" + request + "</td>"));
            // rejected: not for issue
            web.Get("frmRequestSearch.aspx?type=pendingforissue");
            Assert.IsFalse(web.Html.Contains("<td>" + request + "</td>"));
        }

        [TestMethod()]
        public void CrossMatch_Accepted_ForIssueWithTheUnitsComponent()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string[] unit = Donate(web);
            string request = Request(web, unit);
            CrossMatch(web, request, unit, "rdoAccepted");
            // the unit's component, cross-matched, is no longer offered by the unit search
            web.Get("frmDonationSearch.aspx");
            web.Submit("btnSearch", "txtSearch", unit[3]);
            // The donation is still listed as whole blood under the donor's name, while its 300
            // component row is gone.
            StringAssert.Contains(web.Html, "<td>" + unit[0] + "</td><td>" + unit[3] + "</td><td>Whole Blood</td>");
            Assert.IsFalse(web.Html.Contains("<td>" + unit[3] + "</td><td>300</td>"));
            web.Get("frmRequestSearch.aspx?type=pendingforissue");
            StringAssert.Contains(web.Html, "<td>" + request + "</td>");
            web.Get("getDataByAjax.aspx?type=getPendingRequestforIssue&code=" + request);
            // The lookup names the cross-matched unit and its component.
            Assert.AreEqual(unit[0], Xml(web, "unitNO"));
            Assert.AreEqual(unit[2], Xml(web, "compcode"));
        }

        [TestMethod()]
        public void Issue_StockAndLedgerShowReceiptAndIssue_RequestNotIssuedTwice()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string[] unit = Donate(web);
            string request = Request(web, unit);
            CrossMatch(web, request, unit, "rdoAccepted");
            Issue(web, request, Yesterday);
            StringAssert.Contains(web.Html, "Data Saved Successfully.");
            // The issue is stored with the date given, which is yesterday.
            Assert.AreEqual(DateTime.Today.AddDays(-1), WebFormClient.Sql("select issuedate from AP_IssueBlood where requestno = @p0", request));
            web.Get("frmBloodCompStock.aspx");
            // The stock row for this group and component shows 200, that is 300 split less 100
            // issued.
            StringAssert.Matches(web.Html, new Regex("<td>" + unit[1] + "</td><td>[^<]*</td><td>" + unit[2] + "</td><td>[^<]*</td><td>200</td>"));
            // Follows the stock page's detail link for the group and component. HtmlDecode turns
            // &amp; back into &, and [^']* takes the rest of the link up to its closing quote.
            web.Get(WebUtility.HtmlDecode(Regex.Match(web.Html, "Bloodcompstockdetails.aspx\\?BLCODE=" + unit[1] + "&amp;COMPCODE=" + unit[2] + "[^']*").Value));
            // The ledger shows the receipt of 300 with an empty issue column.
            StringAssert.Contains(web.Html, "<td>" + unit[2] + "</td><td>300</td><td>&nbsp;</td>");
            web.Submit("btnShow", "txtFromdate", Yesterday);
            // With the from date set to yesterday, the ledger shows the issue of 100 made on that
            // day.
            StringAssert.Contains(web.Html, "<td>" + unit[2] + "</td><td>&nbsp;</td><td>100</td>");
            string tomorrow = DateTime.Today.AddDays(1).ToString("dd/MMM/yyyy");
            // A period lying wholly in the future shows no movement for the component, and the
            // from date is kept in its field.
            web.Submit("btnShow", "txtFromdate", tomorrow, "txtToDate", tomorrow);
            Assert.AreEqual(tomorrow, web.Value("txtFromdate"));
            Assert.IsFalse(web.Html.Contains("<td>" + unit[2] + "</td>"));
            web.Get("getDataByAjax.aspx?type=getPendingRequestforIssue&code=" + request);
            // An issued request is no longer returned by the lookup, so RequestNo comes back
            // empty.
            Assert.AreEqual("", Xml(web, "RequestNo"));
        }

        [TestMethod()]
        public void RequestSearch_Text_FindsItsRequestsOnPages()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            // codes below the page's own (BLR...), which it numbers max+1
            string code = WebFormClient.Unique("A");
            // Eleven requests whose codes are the unique prefix followed by A through K, inserted
            // straight into the table.
            for (int i = 0; i < 11; i++)
                WebFormClient.Sql("insert into Ap_BloodRequest (code, patno) values (@p0, 'IP000001')", code + (char)('A' + i));
            web.Get("frmRequestSearch.aspx");
            web.Submit("btnSearch", "txtSearch", code);
            StringAssert.Contains(web.Html, "11 Record Found");
            // Posts the grid's paging event for page 2. That page holds one of the eleven rows,
            // which fits ten rows to a page.
            web.Submit(null, "__EVENTTARGET", "gridview1", "__EVENTARGUMENT", "Page$2");
            Assert.AreEqual(1, Regex.Matches(web.Html, "<td>" + code + "\\w</td>").Count);
            web.Submit("btnSearch", "txtSearch", WebFormClient.Unique("nothing"));
            // A search with no matches reports 0.
            StringAssert.Contains(web.Html, "0 Record Found");
        }

        [TestMethod()]
        public void Stock_FirstVisitAfterAnotherDate_ShowsToday()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string[] unit = Donate(web);
            web.Get("frmBloodCompStock.aspx");
            // The donation was made today, so showing the stock for yesterday leaves out its
            // group.
            web.Submit("btnShow", "txtdate", Yesterday);
            Assert.IsFalse(web.Html.Contains("<td>" + unit[1] + "</td>"));
            web.Get("frmBloodCompStock.aspx");
            // A fresh Get shows today's stock again rather than the date posted before, with the
            // unsplit 450 as WHOLEBLOOD.
            StringAssert.Matches(web.Html, new Regex("<td>" + unit[1] + "</td><td>[^<]*</td><td>WHOLEBLOOD</td><td>[^<]*</td><td>450</td>"));
        }

        [TestMethod()]
        public void OpeningBalance_Saved_ShownInStock()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string group = Group(web, WebFormClient.Unique("OB"));
            web.Get("frmOpeningBalance.aspx");
            // The opening balance is saved through a page callback with one Items row: 75 of whole
            // blood under unit OPN1, expiring thirty days ahead, dated today.
            web.Submit(null, "__CALLBACKID", "__Page", "__CALLBACKPARAM", "<Items><Item BlGroup=\"" + group + "\" BlComp=\"WHOLEBLOOD\" UnitNo=\"OPN1\" ExpiryDate=\""
                + DateTime.Today.AddDays(30).ToString("dd/MMM/yyyy") + "\" Qty=\"75\" Date=\"" + Today + "\"/></Items>");
            StringAssert.Contains(web.Html, "True");
            web.Get("frmBloodCompStock.aspx");
            StringAssert.Matches(web.Html, new Regex("<td>" + group + "</td><td>[^<]*</td><td>WHOLEBLOOD</td><td>[^<]*</td><td>75</td>"));
        }

        [TestMethod()]
        public void QueryLog_SwitchedOn_ShowsTheQueriesRun_ThenOff()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            web.Get("frmQueryAnalyzer.aspx");
            StringAssert.Contains(web.Html, ">ON</span>");
            // Clearing empties the log, so the query text checked below can only come from the
            // next request.
            web.Submit("lnkClear");
            Assert.IsFalse(web.Html.Contains("from AP_BloodCompMast where notinuse<>1"));
            // A separate client that has not logged in loads the request page, and its query still
            // appears in the log.
            new WebFormClient(WebFormClient.BloodBankSite).Get("frmBloodRequest.aspx");
            web.Submit("lnkRefresh");
            // The page shows the query HTML-encoded, so <> appears as &lt;&gt;.
            StringAssert.Contains(web.Html, "from AP_BloodCompMast where notinuse&lt;&gt;1");
            // the site's own log, in its web root
            StringAssert.Contains(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../003_BloodBank/src/test.txt")), "from AP_BloodCompMast where notinuse<>1");
            web.Get("frmQueryAnalyzer.aspx");
            StringAssert.Contains(web.Html, ">OFF</span>");
        }
    }
}
