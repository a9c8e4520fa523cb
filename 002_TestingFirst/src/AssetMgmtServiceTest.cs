/*
 * Drives the fixed-asset web service end to end over SOAP 1.1, as a client would. Each test builds
 * parameter elements with P, sends them through Call, and reads replies with Text for plain
 * values, Field for returned objects, and Rows and Where for DataTable results. NewAsset and
 * NewContract create records and then find their service-assigned codes through the service's own
 * listing methods, so later steps can act on them. Run is fixed for the whole test run and is
 * appended to every description, name and reference number, so lookups by those values match only
 * this run's records. All tests share one HttpClient and one database, and LoginAndSessionCheck
 * also writes a user row directly through WebFormClient.Sql.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security;
using System.Text;
using System.Xml;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestingFirst
{
    /// <summary>
    /// The jobs of the fixed-assets web service, called over SOAP the way a client does, against the
    /// service running at http://127.0.0.1:${FIXEDASSETS_PORT:-8081}/AssetMgmt.asmx (start the SQL
    /// Server stand-in with sql/schema.sql first, then the service). Every test works on the items it
    /// creates, with names unique to the run, so reruns on the same database pass.
    /// </summary>
    [TestClass]
    public class AssetMgmtServiceTest
    {
        /// <summary>
        /// The port is taken from FIXEDASSETS_PORT when it is set and from 8081 otherwise; it is
        /// read once, when the class is first used.
        /// </summary>
        private static readonly string Url = "http://127.0.0.1:" +
            (Environment.GetEnvironmentVariable("FIXEDASSETS_PORT") ?? "8081") + "/AssetMgmt.asmx";
        /// <summary>
        /// One HttpClient serves every call, with a three-minute timeout per request instead of the
        /// default.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromMinutes(3) };
        /// <summary>
        /// Run is month, day, hour, minute and second followed by a random number from 100 to 998,
        /// since Next excludes its upper bound. Two runs started in the same second differ only in
        /// that random part.
        /// </summary>
        private static readonly string Run = DateTime.Now.ToString("MMddHHmmss") + new Random().Next(100, 999);
        /// <summary>
        /// Midnight of the run's local date, so contract dates computed from it fall on whole days.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        /// <summary>Calls a web method by SOAP 1.1; returns its Result element.</summary>
        private static XmlElement Call(string method, params string[] args)
        {
            // The method name becomes the body element and, with "Result" appended, the reply
            // element looked up below. The args must already be XML fragments, as P builds them,
            // and they are concatenated unchanged in argument order.
            string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                          "<" + method + " xmlns=\"http://JALBETIA.org/\">" + string.Concat(args) + "</" + method + "></soap:Body></soap:Envelope>";
            HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Post, Url);
            req.Content = new StringContent(body, Encoding.UTF8, "text/xml");
            // For SOAP 1.1 the SOAPAction header carries the quoted namespace and method name.
            req.Headers.Add("SOAPAction", "\"http://JALBETIA.org/" + method + "\"");
            // Blocks on the async calls through .Result, so a transport failure surfaces as an
            // AggregateException rather than as an assertion failure.
            HttpResponseMessage resp = Http.SendAsync(req).Result;
            string text = resp.Content.ReadAsStringAsync().Result;
            // Any non-success status, such as a SOAP fault returned with status 500, fails the
            // test, and the reply body is put in the message.
            Assert.IsTrue(resp.IsSuccessStatusCode, method + ": " + text);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text);
            // Gives null when the reply has no such element, which Text then turns into null
            // instead of throwing.
            return (XmlElement)doc.GetElementsByTagName(method + "Result", "http://JALBETIA.org/")[0];
        }

        private static string P(string name, object value)
        {
            // Dates are sent as yyyy-MM-ddTHH:mm:ss with no time zone. Other values go through
            // Convert.ToString, which uses the current culture, so 1500.5 is written with a point
            // only where that culture's decimal separator is a point.
            string s = value is DateTime ? XmlConvert.ToString((DateTime)value, "yyyy-MM-ddTHH:mm:ss") : Convert.ToString(value);
            // SecurityElement.Escape turns <, >, &, quotes and apostrophes into entities, so any
            // value stays well-formed inside its element.
            return "<" + name + ">" + SecurityElement.Escape(s) + "</" + name + ">";
        }

        private static string Text(XmlElement result) { return result == null ? null : result.InnerText; }

        /// <summary>
        /// Reads one property of a returned object: the first direct child with that local name,
        /// whatever its namespace. It returns trimmed text, or null when the property is absent.
        /// </summary>
        private static string Field(XmlElement result, string name)
        {
            XmlNode n = result.ChildNodes.Cast<XmlNode>().FirstOrDefault(c => c.LocalName == name);
            return n == null ? null : n.InnerText.Trim();
        }

        /// <summary>The rows of a DataTable result (the diffgram), column name → trimmed text.</summary>
        private static List<Dictionary<string, string>> Rows(XmlElement result)
        {
            // A DataTable comes back as a schema element followed by a diffgram, and only the
            // diffgram's first child, the data set, holds the rows.
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            // A result with no diffgram, or with an empty one, yields an empty list.
            foreach (XmlNode dg in result.ChildNodes)
                if (dg.LocalName == "diffgram" && dg.FirstChild != null)
                    foreach (XmlNode row in dg.FirstChild.ChildNodes)
                    {
                        // Keys ignore case, so "code" and "Code" reach the same column.
                        Dictionary<string, string> d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        // DecodeName restores escaped column names. For example, a column
                        // "COMPLAINT NO" is sent as COMPLAINT_x0020_NO and read back with its
                        // space. A null column is left out of its diffgram row, so its key is
                        // missing from the dictionary, not empty.
                        foreach (XmlNode c in row.ChildNodes) d[XmlConvert.DecodeName(c.LocalName)] = c.InnerText.Trim();
                        rows.Add(d);
                    }
            return rows;
        }

        private static List<Dictionary<string, string>> Where(XmlElement result, string column, string value)
        {
            // Rows that lack the column simply do not match instead of throwing. The value
            // comparison is exact and case-sensitive.
            return Rows(result).Where(r => r.ContainsKey(column) && r[column] == value).ToList();
        }

        /// <summary>Saves a new asset (the service numbers it) and finds its code by its description.</summary>
        private static string NewAsset(string what, string item = "IT001", string locCode = "")
        {
            // Appending Run makes the description unique to this run, so the lookup below can find
            // exactly this asset.
            string desc = what + " " + Run;
            // An empty CODE with isNew true leaves the numbering to the service, and a successful
            // save returns the text "true". The Cost of 1500.5 is checked again in Assets.
            Assert.AreEqual("true", Text(Call("SaveAsset", "<objAsset>" + P("CODE", "") + P("Description", desc) + P("ICODE", item) +
                P("Make", "Acme") + P("CurrLocCode", locCode) + P("Cost", 1500.5) + P("LifeInYear", 5) + P("CostAfterLife", 100) +
                "</objAsset>", P("isNew", "true"))));
            // The query argument is a where clause that the service appends. The description is
            // placed between apostrophes as it is, so what must contain no apostrophe.
            List<Dictionary<string, string>> found = Rows(Call("getQueryforAsset", P("query", "where Description='" + desc + "'")));
            // Exactly one match is required, so an earlier asset with the same description would
            // fail the test here.
            Assert.AreEqual(1, found.Count);
            return found[0]["Code"];
        }

        /// <summary>
        /// Saves a new service contract dated Today for the asset and returns its service-assigned
        /// code. The contract is found among the asset's contracts by refNo, which the listing
        /// shows under VendorInvoiceNo.
        /// </summary>
        private static string NewContract(string asset, string type, DateTime start, DateTime end, string vendor, string refNo)
        {
            Assert.AreEqual("true", Text(Call("SaveServiceContract", "<objAMC>" + P("FACode", asset) + P("CDate", Today) + P("ContractType", type) +
                P("StartDate", start) + P("EndDate", end) + P("Vendor", vendor) + P("VendorRefNo", refNo) + "</objAMC>", P("isNew", "true"))));
            // Single throws unless exactly one of the asset's contracts has that reference, so
            // refNo must be unique for each asset.
            return Where(Call("GetServiceContractsForAsset", P("AssetCode", asset)), "VendorInvoiceNo", refNo).Single()["Code"];
        }


        /// <summary>
        /// Checks the plain endpoints: the greeting, table creation, the ERP type and the vendor
        /// list. CreateAllTables has to return "true" on every rerun against the same database. The
        /// vendor list must contain V001 exactly once, contain V002, and leave out V003.
        /// </summary>
        [TestMethod]
        public void PingTypeAndVendors()
        {
            Assert.AreEqual("Hello World", Text(Call("HelloWorld")));
            Assert.AreEqual("true", Text(Call("CreateAllTables")));
            Assert.AreEqual("1", Text(Call("GetERP_Type")));
            List<Dictionary<string, string>> vendors = Rows(Call("GetVendorCombo"));
            Assert.AreEqual("Alpha Medical Services", vendors.Single(v => v["Code"] == "V001")["Name"]);
            Assert.IsTrue(vendors.Any(v => v["Code"] == "V002"));
            Assert.IsFalse(vendors.Any(v => v["Code"] == "V003"), "a vendor not in use is offered");
        }

        [TestMethod]
        public void LoginAndSessionCheck()
        {
            // Two fresh logins, each with an empty session id, must each get a session code, and
            // the two codes must differ.
            string s1 = Text(Call("VerifyLogin", P("UID", "admin"), P("pwd", "admin"), P("reqFromSessionID", "")));
            string s2 = Text(Call("VerifyLogin", P("UID", "admin"), P("pwd", "admin"), P("reqFromSessionID", "")));
            Assert.AreNotEqual("", s1);
            Assert.AreNotEqual(s1, s2, "two logins got the same session code");
            // Sending a session code back returns that same code, so s1 and s2 stay valid side by
            // side.
            Assert.AreEqual(s1, Text(Call("VerifyLogin", P("UID", "admin"), P("pwd", "admin"), P("reqFromSessionID", s1))));
            Assert.AreEqual(s2, Text(Call("VerifyLogin", P("UID", "admin"), P("pwd", "admin"), P("reqFromSessionID", s2))));
            // A wrong password yields an empty string rather than a fault.
            Assert.AreEqual("", Text(Call("VerifyLogin", P("UID", "admin"), P("pwd", "wrong"), P("reqFromSessionID", ""))));

            // A second user, added the way the README says (no web method writes ERP_UserRole).
            string user = "u" + Run;
            // The stored password is GetEncryptedPassword(user, "pw"), the hash of the user id, a
            // colon and the password, so VerifyLogin has to derive the same value to accept "pw".
            WebFormClient.Sql("insert into ERP_UserRole (Code, PWD) values (@p0, @p1)", user,
                              SomeVBFunctions.vbcommon.GetEncryptedPassword(user, "pw"));
            string s3 = Text(Call("VerifyLogin", P("UID", user), P("pwd", "pw"), P("reqFromSessionID", "")));
            Assert.AreNotEqual("", s3);
            Assert.AreEqual(s3, Text(Call("VerifyLogin", P("UID", user), P("pwd", "pw"), P("reqFromSessionID", s3))));
            // A session code is bound to the user who got it: s3 presented with admin's correct
            // credentials gives an empty string.
            Assert.AreEqual("", Text(Call("VerifyLogin", P("UID", "admin"), P("pwd", "admin"), P("reqFromSessionID", s3))),
                            "another user's session code was accepted");
        }

        [TestMethod]
        public void Assets()
        {
            // Counts IT002 assets before adding one. DefaultIfEmpty(0) yields 0 when the summary
            // has no IT002 row yet, as on a fresh database. Single then fails if the summary lists
            // IT002 twice.
            int before = Rows(Call("GetAssetSummary")).Where(r => r["icode"] == "IT002").Select(r => int.Parse(r["Quantity"])).DefaultIfEmpty(0).Single();
            string code = NewAsset("Ventilator", "IT002");
            XmlElement asset = Call("GetAsset", P("code", code));
            Assert.AreEqual("Ventilator " + Run, Field(asset, "Description"));
            Assert.AreEqual("IT002", Field(asset, "ICODE"));
            // The cost is parsed with the invariant culture, matching the point the service writes
            // as its decimal separator.
            Assert.AreEqual(1500.5, double.Parse(Field(asset, "Cost"), System.Globalization.CultureInfo.InvariantCulture));

            // An update sends the existing CODE with isNew false. Make and ModelNo change here and
            // are checked after reading the asset again.
            Assert.AreEqual("true", Text(Call("SaveAsset", "<objAsset>" + P("CODE", code) + P("Description", "Ventilator " + Run) + P("ICODE", "IT002") +
                P("Make", "Brand B") + P("ModelNo", "M-7") + "</objAsset>", P("isNew", "false"))));
            asset = Call("GetAsset", P("code", code));
            Assert.AreEqual("Brand B", Field(asset, "Make"));
            Assert.AreEqual("M-7", Field(asset, "ModelNo"));

            Assert.AreEqual(1, Where(Call("GetAllAsset"), "Code", code).Count);
            Assert.IsTrue(Rows(Call("GetDistinctAsset")).Any(r => r["icode"] == "IT002" && r["name"] == "Ventilator"));
            List<Dictionary<string, string>> stored = Rows(Call("GetStoredItems"));
            // The stored-items list gives the item name and the code joined by a comma, under the
            // column "name".
            Assert.AreEqual("Infusion pump,IT001", stored.Single(r => r["code"] == "IT001")["name"]);
            Assert.IsFalse(stored.Any(r => r["code"] == "IT003"), "an item that is not a fixed asset is offered");
            // The IT002 count must grow by exactly one, so this assumes nothing else adds IT002
            // assets between the two summary reads.
            Assert.AreEqual(before + 1, int.Parse(Where(Call("GetAssetSummary"), "icode", "IT002").Single()["Quantity"]));
            Assert.AreEqual("Syringe", Where(Call("GetAllItems"), "Code", "IT003").Single()["Name"]);
        }

        [TestMethod]
        public void LocationsAndHistory()
        {
            string name = "Ward " + Run;
            // Only LOCNAME is sent with isNew true. The service assigns the code, which is then
            // found by name in the acode column of GetAllLocationNew.
            Assert.AreEqual("true", Text(Call("SaveLocationMaster", "<obj>" + P("LOCNAME", name) + "</obj>", P("isNew", "true"))));
            string loc = Where(Call("GetAllLocationNew"), "locname", name).Single()["acode"];
            Assert.AreEqual(name, Field(Call("GetLocationMaster", P("code", loc)), "LOCNAME"));
            Assert.AreEqual(name, Rows(Call("GetSelectedLocation", P("LocCode", loc))).Single()["locname"]);
            // Renames the location by its CODE with isNew false. From here on its name is "ICU "
            // plus Run.
            Assert.AreEqual("true", Text(Call("SaveLocationMaster", "<obj>" + P("CODE", loc) + P("LOCNAME", "ICU " + Run) + "</obj>", P("isNew", "false"))));
            Assert.AreEqual("ICU " + Run, Field(Call("GetLocationMaster", P("code", loc)), "LOCNAME"));
            // A second location, which is the target of the move below.
            Assert.AreEqual("true", Text(Call("SaveLocationMaster", "<obj>" + P("LOCNAME", "OT " + Run) + "</obj>", P("isNew", "true"))));
            string loc2 = Where(Call("GetAllLocationNew"), "locname", "OT " + Run).Single()["acode"];

            // The asset is created at loc, and GetAsset reports the location's current name, so
            // the rename above shows through.
            string asset = NewAsset("Monitor", "IT001", loc);
            Assert.AreEqual("ICU " + Run, Field(Call("GetAsset", P("code", asset)), "Location"));
            // An unclosed <obj> holding the asset code. Each call below appends its own fields and
            // then closes it.
            string history = "<obj>" + P("FACODE", asset);
            // No history rows exist yet, even though the asset was created with a current
            // location.
            Assert.AreEqual("0", Text(Call("CountRows", history + "</obj>")));
            Assert.AreEqual("true", Text(Call("SaveLocation", history + P("Location", loc) + P("FromDate", new DateTime(2024, 1, 10)) + "</obj>")));
            // Runs while the asset has only its first history row. The listing later shows that
            // row with this change date and the newer row without one.
            Assert.AreEqual("true", Text(Call("updateDate", history + P("ChangeDate", new DateTime(2024, 3, 1)) + "</obj>")));
            Assert.AreEqual("true", Text(Call("SaveLocation", history + P("Location", loc2) + P("FromDate", new DateTime(2024, 3, 1)) +
                P("ChangeReason", "moved") + "</obj>")));
            Assert.AreEqual("2", Text(Call("CountRows", history + "</obj>")));
            // The rows come back newest first: the OT stay at index 0 and the ICU stay at index 1.
            List<Dictionary<string, string>> rows = Rows(Call("GetLocationsForAsset", P("code", asset)));
            Assert.AreEqual(2, rows.Count);
            Assert.AreEqual("OT " + Run, rows[0]["location"]);
            // The open stay's change date is null and so is left out of the row; a missing key
            // counts as empty.
            Assert.AreEqual("", rows[0].ContainsKey("changedate") ? rows[0]["changedate"] : "");
            Assert.AreEqual("ICU " + Run, rows[1]["location"]);
            // This listing formats dates as two-digit day, two-digit month and four-digit year,
            // separated by slashes.
            Assert.AreEqual("10/01/2024", rows[1]["frmdate"]);
            Assert.AreEqual("01/03/2024", rows[1]["changedate"]);
        }

        [TestMethod]
        public void ServiceContracts()
        {
            string asset = NewAsset("Infusion pump");
            string code = NewContract(asset, "WARRANTY", new DateTime(2024, 1, 1), new DateTime(2024, 12, 31, 17, 0, 0), "V002", "W" + Run);
            Dictionary<string, string> row = Where(Call("GetServiceContractsForAsset", P("AssetCode", asset)), "Code", code).Single();
            Assert.AreEqual("Warranty", row["ContractType"]);
            Assert.AreEqual("Zenith Biomed", row["VendorName"]);
            // Contract listings format the start date as day/abbreviated month/year.
            Assert.AreEqual("01/Jan/2024", row["ServiceStart"]);

            // The update resends every field, not only the changed ones, together with Code and
            // isNew false. Remarks and VendorInvoiceDate are added.
            Assert.AreEqual("true", Text(Call("SaveServiceContract", "<objAMC>" + P("Code", code) + P("FACode", asset) + P("CDate", Today) +
                P("ContractType", "WARRANTY") + P("StartDate", new DateTime(2024, 1, 1)) + P("EndDate", new DateTime(2024, 12, 31, 17, 0, 0)) +
                P("Vendor", "V002") + P("VendorRefNo", "W" + Run) + P("VendorInvoiceDate", new DateTime(2024, 1, 5)) + P("Remarks", "renewed") +
                "</objAMC>", P("isNew", "false"))));
            XmlElement contract = Call("GetServiceContract", P("code", code));
            Assert.AreEqual("renewed", Field(contract, "Remarks"));
            Assert.AreEqual("WARRANTY", Field(contract, "ContractType"));
            Assert.AreEqual("V002", Field(contract, "Vendor"));
            // StartsWith is used because the returned date carries a time part after the day.
            StringAssert.StartsWith(Field(contract, "VendorInvoiceDate"), "2024-01-05");

            Assert.AreEqual(1, Where(Call("GetAllServiceContracts"), "Code", code).Count);
            string range = P("startDate", new DateTime(2024, 1, 1)) + P("EndDate", new DateTime(2024, 12, 31));
            // The range ends at midnight of the contract's last day, while the contract ends at
            // 17:00 that day, and the contract is still included.
            Assert.AreEqual(1, Where(Call("GetServiceContractsWithSelectedDate", range), "Code", code).Count);
            Assert.AreEqual(0, Where(Call("GetServiceContractsWithSelectedDate", P("startDate", new DateTime(2024, 2, 1)) +
                P("EndDate", new DateTime(2024, 12, 31))), "Code", code).Count, "a range that starts after the contract");
            // The parameter is named vendorname, but it is given the vendor code.
            Assert.AreEqual(1, Where(Call("GetServiceContractsWithSelectedVendor", P("vendorname", "V002")), "Code", code).Count);
            Assert.AreEqual(0, Where(Call("GetServiceContractsWithSelectedVendor", P("vendorname", "V001")), "Code", code).Count);
            Assert.AreEqual(1, Where(Call("GetServiceContractsWithDateAndSelectedVendor", range + P("vendorname", "V002")), "Code", code).Count);
            Assert.AreEqual(0, Where(Call("GetServiceContractsWithDateAndSelectedVendor", range + P("vendorname", "V001")), "Code", code).Count);

            // lastvendor is the vendor of the latest contract, not the greatest name.
            NewContract(asset, "AMC", new DateTime(2025, 1, 1), new DateTime(2025, 12, 31), "V001", "A" + Run);
            // The query selects this asset by code, so there must be exactly one row.
            Assert.AreEqual("Alpha Medical Services",
                Rows(Call("getQueryforAsset", P("query", "where fa.Code='" + asset + "'"))).Single()["lastvendor"]);
        }

        [TestMethod]
        public void AMCLists()
        {
            // These are three contracts on one asset: an AMC that ended years ago, an AMC running
            // from thirty days ago to thirty days ahead, and a warranty with the same dates as the
            // running AMC, under different vendors and references.
            string asset = NewAsset("Defibrillator");
            string expired = NewContract(asset, "AMC", new DateTime(2020, 1, 1), new DateTime(2020, 12, 31), "V001", "E" + Run);
            string running = NewContract(asset, "AMC", Today.AddDays(-30), Today.AddDays(30), "V002", "R" + Run);
            string warranty = NewContract(asset, "WARRANTY", Today.AddDays(-30), Today.AddDays(30), "V002", "W" + Run);
            // Collects this asset's contract codes from a result, sorted and comma-joined. The
            // comparison therefore ignores other assets' rows and the order the service returns
            // them in.
            Func<XmlElement, string> codes = r => string.Join(",", Where(r, "FACODE", asset).Select(x => x["Code"]).OrderBy(x => x));
            // Sorted the same way as codes, so the two strings can be compared for equality.
            string both = string.Join(",", new[] { expired, running }.OrderBy(x => x));
            string y2020 = P("startDate", new DateTime(2020, 1, 1)) + P("EndDate", new DateTime(2020, 12, 31));
            // The next sixty days, which include the running AMC's end date thirty days ahead.
            string soon = P("startDate", Today) + P("EndDate", Today.AddDays(60));
            // Runs from the expired contract's start through sixty days ahead, so it covers both
            // AMCs' dates.
            string upToSoon = P("startDate", new DateTime(2020, 1, 1)) + P("EndDate", Today.AddDays(60));

            Assert.AreEqual(both, codes(Call("GetAMC")), "warranties are not AMCs");
            Assert.AreEqual(expired, codes(Call("GetAMCWithSelectedDate", y2020)));
            Assert.AreEqual(running, codes(Call("GetAMCWithSelectedVendor", P("vendorname", "V002"))));
            Assert.AreEqual(expired, codes(Call("GetAMCWithDateAndSelectedVendor", y2020 + P("vendorname", "V001"))));
            Assert.AreEqual("", codes(Call("GetAMCWithDateAndSelectedVendor", y2020 + P("vendorname", "V002"))));
            // Both AMCs fall inside the range, yet only the expired one is listed, so the expired
            // lists require the contract to have ended and do not rely on the range alone.
            Assert.AreEqual(expired, codes(Call("GetExpiredAMCWithSelectedDate", upToSoon)));
            Assert.AreEqual(expired, codes(Call("GetExpiredAMCWithSelectedVendor", P("vendorname", "V001"))));
            Assert.AreEqual("", codes(Call("GetExpiredAMCWithSelectedVendor", P("vendorname", "V002"))));
            Assert.AreEqual(expired, codes(Call("GetExpiredAMCWithDateAndSelectedVendor", upToSoon + P("vendorname", "V001"))));
            // Within the coming sixty days only the running AMC is due. The expired one ended long
            // before the window and the warranty is not an AMC.
            Assert.AreEqual(running, codes(Call("GetAMCDue", soon)));

            // The register covers yesterday through today and is restricted to this asset by an
            // "and facode=" clause. It holds the two AMCs without the warranty, each with a
            // status.
            List<Dictionary<string, string>> register = Rows(Call("GetAMCRegister", P("query", "and facode='" + asset + "'"),
                P("startDate", Today.AddDays(-1)), P("EndDate", Today)));
            Assert.AreEqual(2, register.Count);
            // Rows are picked by vendor name because each AMC has its own vendor. The contract
            // that ended years ago is Expired, and the one ending in thirty days is Running.
            Assert.AreEqual("Expired", register.Single(r => r["VendorName"] == "Alpha Medical Services")["Status"]);
            Assert.AreEqual("Running", register.Single(r => r["VendorName"] == "Zenith Biomed")["Status"]);
            List<Dictionary<string, string>> vendors = Rows(Call("GetDistinctVendor"));
            Assert.IsTrue(vendors.Any(v => v["Code"] == "V001") && vendors.Any(v => v["Code"] == "V002"));
            Assert.IsFalse(vendors.Any(v => v["Code"] == "V003"), "a vendor without contracts is listed");
        }

        [TestMethod]
        public void Complaints()
        {
            string asset = NewAsset("X-ray unit");
            string no = "C" + Run;
            // A partial objComplaint shared by the save and the update. Each call appends Remarks,
            // and Code where needed, then closes the element.
            string complaint = "<objComplaint>" + P("FACode", asset) + P("CDate", new DateTime(2024, 5, 10, 10, 30, 0)) + P("Vendor", "V001") +
                P("ComplaintBy", "Nurse") + P("ReceiveBy", "Clerk") + P("ComplaintNo", no) + P("ExpectedResolutionDate", new DateTime(2024, 5, 20, 16, 0, 0));
            Assert.AreEqual("true", Text(Call("SaveComplaint", complaint + P("Remarks", "no power") + "</objComplaint>", P("isNew", "true"))));
            Dictionary<string, string> row = Where(Call("GetComplaintsForAsset", P("AssetCode", asset)), "ComplaintNo", no).Single();
            Assert.AreEqual("Alpha Medical Services", row["VendorName"]);
            // Complaint listings show the date as day/abbreviated month/year and drop the time.
            Assert.AreEqual("10/May/2024", row["CDate"]);
            string code = row["Code"];

            // The same fields plus Code with isNew false update the complaint instead of adding
            // one.
            Assert.AreEqual("true", Text(Call("SaveComplaint", complaint + P("Code", code) + P("Remarks", "fuse replaced") + "</objComplaint>", P("isNew", "false"))));
            XmlElement obj = Call("GetComplaint", P("code", code));
            Assert.AreEqual("fuse replaced", Field(obj, "Remarks"));
            Assert.AreEqual("Nurse", Field(obj, "ComplaintBy"));
            // The stored date keeps its time to the minute.
            StringAssert.StartsWith(Field(obj, "CDate"), "2024-05-10T10:30");

            // GetComplaints names its columns in upper case with spaces, such as "COMPLAINT NO"
            // and "REMARKS", which Rows decodes.
            Assert.AreEqual("fuse replaced", Where(Call("GetComplaints"), "COMPLAINT NO", no).Single()["REMARKS"]);
            string may = P("startDate", new DateTime(2024, 5, 1)) + P("EndDate", new DateTime(2024, 5, 31));
            Assert.AreEqual(1, Where(Call("GetComplaintsWithSelectedDate", may), "COMPLAINT NO", no).Count);
            Assert.AreEqual(0, Where(Call("GetComplaintsWithSelectedDate", P("startDate", new DateTime(2024, 5, 11)) +
                P("EndDate", new DateTime(2024, 5, 31))), "COMPLAINT NO", no).Count, "a range that starts after the complaint");
            Assert.AreEqual(1, Where(Call("GetComplaintsWithSelectedVendor", P("vendorname", "V001")), "COMPLAINT NO", no).Count);
            Assert.AreEqual(1, Where(Call("GetComplaintsWithDateAndSelectedVendor", may + P("vendorname", "V001")), "COMPLAINT NO", no).Count);
            Assert.AreEqual(0, Where(Call("GetComplaintsWithDateAndSelectedVendor", may + P("vendorname", "V002")), "COMPLAINT NO", no).Count);

            // The register's period ends with its last day (the complaint came at 10:30 on it, is expected resolved at 16:00 on the 20th).
            List<Dictionary<string, string>> register = Rows(Call("GetComplaintsRegister", P("query", "and facode='" + asset + "'"),
                P("from", new DateTime(2024, 5, 10)), P("to", new DateTime(2024, 5, 10))));
            // A period of just the complaint's own day reports it Pending. When the period is
            // extended to the expected resolution day, as below, the same complaint is reported
            // Completed.
            Assert.AreEqual("Pending", register.Single()["Status"]);
            Assert.AreEqual("Alpha Medical Services", register.Single()["VendorName"]);
            Assert.AreEqual("Completed", Rows(Call("GetComplaintsRegister", P("query", "and facode='" + asset + "'"),
                P("from", new DateTime(2024, 5, 10)), P("to", new DateTime(2024, 5, 20)))).Single()["Status"]);
        }

        [TestMethod]
        public void PatientsAndUsage()
        {
            // The seeded patient P000001. GetPatientDetails takes a whole where clause, and
            // GetPatient takes just the code.
            Assert.AreEqual("Ravi Kumar", Rows(Call("GetPatientDetails", P("query", "where code='P000001'"))).Single()["name"]);
            XmlElement patient = Call("GetPatient", P("code", "P000001"));
            Assert.AreEqual("Ravi Kumar", Field(patient, "Name"));
            Assert.AreEqual("45", Field(patient, "Age"));
            Assert.AreEqual("I", Field(patient, "Type"));
            Assert.AreEqual("101", Field(patient, "RoomNo"));
            Assert.AreEqual("IP000001", Field(patient, "PatNo"));
            // A single row for the seeded code.
            Assert.AreEqual(1, Rows(Call("GetPatientByCode", P("code", "P000001"))).Count);

            string asset = NewAsset("Suction pump");
            // Records the asset in use for the seeded inpatient number from 09:00 to 11:15 on one
            // day, under a user name unique to the run.
            Assert.AreEqual("true", Text(Call("SaveUserTR", "<obj>" + P("Facode", asset) + P("PatNo", "IP000001") +
                P("FromTime", new DateTime(2024, 6, 1, 9, 0, 0)) + P("ToTime", new DateTime(2024, 6, 1, 11, 15, 0)) +
                P("UserName", "Nurse " + Run) + "</obj>", P("isNew", "true"))));
            // Limits the report to this run's asset, so usage rows for other assets cannot break
            // Single.
            string query = P("query", "and FA_UserTR.facode='" + asset + "'");
            // A period whose from and to are the same day still includes the 09:00 to 11:15 use,
            // so the to date covers the whole day.
            Dictionary<string, string> use = Rows(Call("GetUsageReport", query, P("from", new DateTime(2024, 6, 1)), P("to", new DateTime(2024, 6, 1)))).Single();
            Assert.AreEqual("Ravi Kumar", use["name"]);
            // Usage times are formatted as day/abbreviated month/year followed by hours, minutes
            // and seconds.
            Assert.AreEqual("01/Jun/2024 09:00:00", use["fromdate"]);
            Assert.AreEqual("01/Jun/2024 11:15:00", use["todate"]);
            // A period on the following days returns no rows for the same use.
            Assert.AreEqual(0, Rows(Call("GetUsageReport", query, P("from", new DateTime(2024, 6, 2)), P("to", new DateTime(2024, 6, 3)))).Count);
        }
    }
}
