/*
 * Drives the blood-bank site end to end through WebFormClient. Each test logs in as admin, works
 * the ASP.NET pages by GET and form submit, and checks both the returned HTML and, through
 * WebFormClient.Sql, the rows behind it. Register is the common starting point: it creates a donor
 * with a donation and returns the donor code taken from the questionnaire redirect.
 * TodaysDonations then reads the donation list for that donor's donation numbers. Names come from
 * WebFormClient.Unique, so each test looks for names it made itself.
 */
using System;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestingFirst
{
    /// <summary>
    /// The blood-bank site's donors and donations (003), over HTTP on 127.0.0.1:BLOODBANK_PORT (default 8082):
    /// registration, the questionnaire, the donation list, the donor report and the search pop-ups.
    /// </summary>
    [TestClass()]
    public class DonationSiteTest
    {
        /// <summary>Registers a new donor, of a new donor type and blood group, with a donation of 350 (and Yes to
        /// the question yesTo); returns the donor code.</summary>
        static string Register(WebFormClient web, string name, string yesTo = null)
        {
            // Donor type and blood group come from the stock-site test's helpers, keyed by the
            // same name.
            string type = BloodStockSiteTest.DonorType(web, name), group = BloodStockSiteTest.Group(web, name);
            web.Get("DonarRegistration.aspx");
            // The question's checkbox is found by its label text: the digits after lblQues
            // complete the chkyes field name. With yesTo null, the pattern looks for an empty
            // label and the value sent is null instead of "on".
            string yes = "chkyes" + Regex.Match(web.Html, "lblQues(\\d+)\">" + yesTo + "<").Groups[1].Value;
            web.Submit("btnSave", "txtDonarName", name, "txtRecvQty", "350", "txtDonarTyp", type, "txtBLGroup", group, yes, yesTo == null ? null : "on");
            // A successful save moves to frmQuestionnaire with the new donor code in the query
            // string; the page HTML serves as the failure message.
            Assert.AreEqual("/frmQuestionnaire.aspx", web.Url.AbsolutePath, web.Html);
            return Regex.Match(web.Url.Query, "donarcode=(\\w+)").Groups[1].Value;
        }

        /// <summary>The donation numbers frmNewDonation lists today for the donor.</summary>
        static MatchCollection TodaysDonations(WebFormClient web, string donor)
        {
            web.Get("frmNewDonation.aspx");
            // The link's argument may be quoted with ' or its &#39; encoding. The tempered
            // (?!ShowDetail) part stops the match at the next link, so the donor code must sit in
            // the same row as the donation number. Singleline lets the dot cross line breaks.
            return Regex.Matches(web.Html, "ShowDetail\\((?:'|&#39;)(\\w+)(?:'|&#39;)\\)(?:(?!ShowDetail).)*?>" + donor + "<", RegexOptions.Singleline);
        }

        [TestMethod()]
        public void Registration_NewDonor_ShownInDonationListAndOpensReadOnly()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string name = WebFormClient.Unique("DN");
            string donor = Register(web, name);
            MatchCollection donations = TodaysDonations(web, donor);
            Assert.AreEqual(1, donations.Count);
            StringAssert.Contains(web.Html, ">" + name + "<");
            // The donation's link opens it read-only; its script fills the form from this lookup.
            string donation = donations[0].Groups[1].Value;
            web.Get("DonarRegistration.aspx?code=" + donation);
            StringAssert.Contains(web.Html, "GetCode();");
            // The lookup answers with markup whose name element must hold the registered name,
            // compared ignoring case.
            web.Get("getDataByAjax.aspx?type=getDonarDonationinfo&code=" + donation);
            StringAssert.Matches(web.Html, new Regex("<name>" + name + "</name>", RegexOptions.IgnoreCase));
        }

        [TestMethod()]
        public void Registration_FurtherDonationOfExistingDonor_ListedTwice()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string donor = Register(web, WebFormClient.Unique("DN"));
            web.Get("DonarRegistration.aspx");
            // CheckNew false with txtDonar names an existing donor, so the test expects a second
            // donation for the same code rather than a new donor, though a different name is sent
            // and no type or group.
            web.Submit("btnSave", "CheckNew", "false", "txtDonar", donor, "txtDonarName", "again", "txtRecvQty", "300");
            Assert.AreEqual("/frmQuestionnaire.aspx", web.Url.AbsolutePath, web.Html);
            Assert.AreEqual(2, TodaysDonations(web, donor).Count);
        }

        [TestMethod()]
        public void Registration_NextDonationCodeTakenInStock_StillSaves()
        {
            // The other stock writers (frmCompStock, opening balance) number Ap_CompStock max+1 over all its codes.
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            Register(web, WebFormClient.Unique("DN"));
            // incval of the highest donation code gives the code the next registration is expected
            // to take.
            string next = TelreTor.Common.incval(Convert.ToString(WebFormClient.Sql("select max(code) from Ap_DonationDetails")));
            // A stock row with that code is added only if none exists, so the second Register,
            // whose own assertions are the check, must save despite the clash.
            WebFormClient.Sql("insert into Ap_CompStock (code, unitno, tc) select @p0, @p1, 'OP' where not exists (select code from Ap_CompStock where code = @p0)", next, WebFormClient.Unique("U"));
            Register(web, WebFormClient.Unique("DN"));
        }

        [TestMethod()]
        public void Questionnaire_Save_StoresEachAnswer()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string group = WebFormClient.Unique("G"), question = WebFormClient.Unique("Q");
            web.Get("GroupMaster.aspx");
            // A new group with chkdonate on; the question is then put in it by choosing the
            // dropdown option whose text is the group name.
            web.Submit("btngrpAdd", "txtgrpcode", group, "txtgrpname", group, "chkdonate", "on");
            web.Get("frmQuesMast.aspx");
            web.Submit("btnSave", "ddlGroup", Regex.Match(web.Html, "<option value=\"([^\"]*)\">" + group + "</option>").Groups[1].Value, "txtName", question);
            string donor = Register(web, WebFormClient.Unique("DN"), question);
            // Finds this question's questionnaire row: group 1 is the row index in the lblcode id,
            // used below to name the drpResponse field, and group 2 is the question code shown in
            // that label.
            Match row = Regex.Match(web.Html, "id=\"[^\"]*lblcode(\\d+)\">(\\w+)</span>(?:(?!lblcode).)*?" + question, RegexOptions.Singleline);
            // the registration's answer is the donor's, not the question's
            Assert.AreEqual("1", Convert.ToString(WebFormClient.Sql("select response from Ap_quesResponse where donarcode = @p0 and quescode = @p1", donor, row.Groups[2].Value)));
            // Changing that row's answer to No and saving must lead to frmNewDonation and store 0
            // in place of the 1.
            web.Submit("btnSave", "drpResponse" + row.Groups[1].Value, "No");
            Assert.AreEqual("/frmNewDonation.aspx", web.Url.AbsolutePath, web.Html);
            Assert.AreEqual("0", Convert.ToString(WebFormClient.Sql("select response from Ap_quesResponse where donarcode = @p0 and quescode = @p1", donor, row.Groups[2].Value)));
        }

        [TestMethod()]
        public void DonorReport_Today_ShowsDonor()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string name = WebFormClient.Unique("DN");
            string donor = Register(web, name);
            // a donation during the last day of the range
            WebFormClient.Sql("update Ap_DonationDetails set donationdate = @p0 where donarcode = @p1", DateTime.Today.AddHours(10), donor);
            web.Get("DonarMaster.aspx");
            // Submitting with the page's default range must list the donor as a code and name cell
            // pair.
            web.Submit("btnShow");
            StringAssert.Contains(web.Html, "<td>" + donor + "</td><td>" + name + "</td>");
        }

        [TestMethod()]
        public void DonorAndUnitSearch_FindTheDonorAndTheUnit()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string name = WebFormClient.Unique("DN");
            string donor = Register(web, name);
            web.Get("frmDonarSearch.aspx");
            // A search by name must list the donor's code and name.
            web.Submit("btnSearch", "txtSearch", name);
            StringAssert.Contains(web.Html, "<td>" + donor + "</td><td>" + name + "</td>");
            // ten more of the name: the eleventh is on the second page
            for (int i = 0; i < 10; i++)
                WebFormClient.Sql("insert into AP_DonarInfo (code, name) values (@p0, @p1)", WebFormClient.Unique("D") + i, name);
            web.Submit("btnSearch", "txtSearch", name);
            // Posting __EVENTTARGET and __EVENTARGUMENT with no button replays the grid's paging
            // postback; Page$2 asks for the second page.
            web.Submit(null, "__EVENTTARGET", "gridview1", "__EVENTARGUMENT", "Page$2");
            Assert.AreEqual(1, Regex.Matches(web.Html, "<td>" + name + "</td>").Count);
            web.Get("frmDonationSearch.aspx");
            web.Submit("btnSearch", "txtSearch", name);
            // The unit row must show a UNT code, one unchecked cell, Whole Blood, the 350 given by
            // Register and the donor name.
            StringAssert.Matches(web.Html, new Regex("<td>UNT\\w+</td><td>[^<]*</td><td>Whole Blood</td><td>350</td><td>" + name + "</td>"));
        }

        [TestMethod()]
        public void UnitSearch_NoDonorFound_ListsNoUnit()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            // A donor is registered first so units exist, and an empty result can only come from
            // the search term.
            Register(web, WebFormClient.Unique("DN"));
            web.Get("frmDonationSearch.aspx");
            web.Submit("btnSearch", "txtSearch", WebFormClient.Unique("nobody"));
            StringAssert.Contains(web.Html, "Search Result for nobody");
            Assert.IsFalse(web.Html.Contains("<td>UNT"));
        }

        [TestMethod()]
        public void PatientAndConsultantSearch_FindWhatTheyAreGiven()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string consultant = WebFormClient.Unique("C");
            // The consultant's code and name are both the unique value, so one cell-pair check
            // covers both columns.
            WebFormClient.Sql("insert into consmast (code, name) values (@p0, @p0)", consultant);
            // the patient the schema seeds as admitted
            web.Get("frmPatientSearch.aspx");
            web.Submit("btnSearch", "txtSearch", "Ravi Kumar");
            StringAssert.Contains(web.Html, "<td>IP000001</td><td>Ravi Kumar</td>");
            web.Get("BloodbankSearch.aspx");
            web.Submit("btnSearch", "txtSearch", consultant);
            StringAssert.Contains(web.Html, "<td>" + consultant + "</td><td>" + consultant + "</td>");
        }
    }
}
