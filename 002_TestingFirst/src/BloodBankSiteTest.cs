/*
 * Tests the blood-bank site's login, master pages, XML lookups and membership pages over HTTP.
 * Each test gets a WebFormClient and moves it from page to page with Get and Submit, usually
 * logged in through BloodBankLogIn. AddThenEdit, with Concat building its field list, carries out
 * the add-then-edit path that most of the master pages share. Names come from
 * WebFormClient.Unique, so records left from earlier runs do not match the page text checked.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestingFirst
{
    /// <summary>
    /// The blood-bank site (003), running on 127.0.0.1:BLOODBANK_PORT (default 8082), driven over
    /// HTTP as a browser drives it: log in, the master-data pages, the XML lookups, the membership pages.
    /// </summary>
    [TestClass()]
    public class BloodBankSiteTest
    {
        /// <summary>Adds a record on a master page (name in nameId, more ID, value pairs), then edits
        /// it by its code to name + "E"; returns the code. web ends on the page as it lists after the edit.</summary>
        static string AddThenEdit(WebFormClient web, string page, string nameId, string name, params string[] more)
        {
            // The page is fetched before each Submit, which posts from the page web is on.
            web.Get(page);
            web.Submit("btnSave", Concat(more, nameId, name));
            // HtmlDecode lets names with accented or special characters match when the page writes
            // them as entities.
            StringAssert.Contains(WebUtility.HtmlDecode(web.Html), ">" + name + "<");
            // After the save the page shows the new record's code in txtCode. That code is what
            // the edit below targets.
            string code = web.Value("txtCode");
            web.Get(page);
            // The same fields with "E" appended to the name, plus the code, so the save updates
            // the record instead of adding one.
            web.Submit("btnSave", Concat(more, nameId, name + "E", "txtCode", code));
            // Reloading leaves web.Html on the listing as it stands after the edit.
            web.Get(page);
            return code;
        }

        static string[] Concat(string[] more, params string[] idValues)
        {
            // The idValues come first and the more values after them. Both hold ID, value pairs,
            // so the pairs stay aligned.
            string[] all = new string[idValues.Length + more.Length];
            idValues.CopyTo(all, 0);
            more.CopyTo(all, idValues.Length);
            return all;
        }

        [TestMethod()]
        public void LogIn_ThroughSimpleLogin_LandsOnBloodGroupMaster()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            Assert.AreEqual("/BloodGroupMaster.aspx", web.Url.AbsolutePath);
            StringAssert.Contains(web.Html, "Welcome <span>ADMIN</span>");
        }

        [TestMethod()]
        public void LogIn_WrongPassword_SaysNotMatched()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "wrong");
            Assert.AreEqual("/Verify.aspx", web.Url.AbsolutePath);
            StringAssert.Contains(web.Html, "User Name or Password not Matched");
        }

        [TestMethod()]
        public void BloodGroup_AddThenEdit_ShownInList()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string name = WebFormClient.Unique("BG");
            // The encode date is sent as day/abbreviated month/year, the format the site's date
            // fields use.
            string code = AddThenEdit(web, "BloodGroupMaster.aspx", "txtName", name, "txtRhTyp", "-ve", "txtencodedate", DateTime.Today.ToString("dd/MMM/yyyy"));
            StringAssert.Contains(web.Html, "<td>" + name + "E</td><td>-ve</td>");
            // The page's script fills the form for editing from this lookup.
            web.Get("getDataByAjax.aspx?type=getBloodGroup&code=" + code);
            // This lookup returns the name in a lowercase element, while the donor-type lookup
            // below uses <NAME>.
            StringAssert.Contains(web.Html, "<name>" + name + "E</name>");
        }

        [TestMethod()]
        public void DonorType_AddThenEdit_ShownInList()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            // The accented name checks that non-ASCII text survives the save, the list and the
            // lookup.
            string name = WebFormClient.Unique("Bénévole");
            string code = AddThenEdit(web, "frmDonarTypeMaster.aspx", "txtName", name);
            StringAssert.Contains(WebUtility.HtmlDecode(web.Html), "<td>" + name + "E</td>");
            // Only the edited name is listed, so the edit replaced the record instead of adding a
            // second one.
            Assert.IsFalse(WebUtility.HtmlDecode(web.Html).Contains("<td>" + name + "</td>"));
            // The page's script fills the form from this lookup, read in the encoding its XML declares.
            web.Get("getDataByAjax.aspx?type=getdonartypeinfo&code=" + code);
            StringAssert.Contains(web.Html, "<NAME>" + name + "E</NAME>");
        }

        [TestMethod()]
        public void QuestionGroupAndQuestion_AddThenEdit_ShownInList()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string group = WebFormClient.Unique("G"), question = WebFormClient.Unique("Q");
            web.Get("GroupMaster.aspx");
            // A checked checkbox posts the value "on", so this saves the group with chkdonate
            // ticked.
            web.Submit("btngrpAdd", "txtgrpcode", group, "txtgrpname", group + " name", "chkdonate", "on");
            StringAssert.Contains(web.Html, "Data Saved Successfully.");
            web.Get("frmQuesMast.aspx");
            // The question page's group dropdown uses the group code as its option value, found
            // here by the option text. It is compared after Trim because the value can carry
            // trailing spaces, and it is posted untrimmed below so it matches the option exactly.
            string groupValue = Regex.Match(web.Html, "<option value=\"([^\"]*)\">" + group + " name</option>").Groups[1].Value;
            Assert.AreEqual(group, groupValue.Trim());
            AddThenEdit(web, "frmQuesMast.aspx", "txtName", question, "ddlGroup", groupValue);
            StringAssert.Contains(web.Html, "<td>" + question + "E</td>");
        }

        [TestMethod()]
        public void Component_AddThenEdit_ShownInList()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string name = WebFormClient.Unique("C");
            // Expiry of 35 days and a default quantity of 350.
            AddThenEdit(web, "frmComponentMaster.aspx", "txtdesc", name, "txtExdays", "35", "txtdefault", "350");
            StringAssert.Contains(web.Html, ">" + name + "E</span>");
        }

        [TestMethod()]
        public void BloodTest_AddThenEdit_ShownInListOnRefresh()
        {
            WebFormClient web = WebFormClient.BloodBankLogIn("admin", "admin");
            string name = WebFormClient.Unique("T");
            web.Get("frmNewMast.aspx");
            web.Submit("btnOk", "txtTestName", name, "txtAccValue", "12", "txtRegValue", "8");
            web.Get("BloodRejectionMaster.aspx");
            // This page gives no code after saving, so the code is read from the EditData('...')
            // call that follows the name in the rejection list. Apostrophes appear there as &#39;.
            // Singleline lets .*? cross lines, and the lazy match takes the first EditData after
            // the name.
            string code = Regex.Match(web.Html, ">" + name + "</span>.*?EditData\\(&#39;([^&]*)&#39;\\)", RegexOptions.Singleline).Groups[1].Value;
            Assert.AreNotEqual("", code);
            // Opening the page with ?code= loads that test for editing, which the check on
            // txtTestName confirms.
            web.Get("frmNewMast.aspx?code=" + code);
            Assert.AreEqual(name, web.Value("txtTestName"));
            web.Submit("btnOk", "txtTestName", name + "E");
            web.Get("BloodRejectionMaster.aspx");
            // After the edit, the list shows the new name once lnlRefresh is posted.
            web.Submit("lnlRefresh");
            StringAssert.Contains(web.Html, ">" + name + "E</span>");
            // the page's script refreshes the list through its callback, which returns the list
            web.Submit(null, "__CALLBACKID", "__Page", "__CALLBACKPARAM", "");
            StringAssert.Contains(web.Html, ">" + name + "E</span>");
        }

        [TestMethod()]
        public void Membership_LogInAndChangePassword_AgainstUserRole()
        {
            string user = WebFormClient.Unique("U");
            // Adds a membership user straight into USERROLE with the password "old".
            WebFormClient.Sql("insert into USERROLE (Username, Lpass) values (@p0, 'old')", user);
            WebFormClient web = new WebFormClient(WebFormClient.BloodBankSite);
            web.Get("Login.aspx");
            web.Submit("LoginButton", "UserName", user, "Password", "old");
            StringAssert.Contains(web.Html, "Welcome <span>" + user + "</span>");
            web.Get("About.aspx");
            // The sign-in carries over to another page.
            StringAssert.Contains(web.Html, "Welcome <span>" + user + "</span>");
            web.Get("ChangePassword.aspx");
            web.Submit("ChangePasswordPushButton", "UserName", user, "CurrentPassword", "old", "NewPassword", "new", "ConfirmNewPassword", "new");
            // After the change, the new password also works on the simple login and lands on the
            // blood-group page.
            Assert.AreEqual("/BloodGroupMaster.aspx", WebFormClient.BloodBankLogIn(user, "new").Url.AbsolutePath);
        }
    }
}
