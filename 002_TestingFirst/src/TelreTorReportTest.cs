/*
 * Drives the TelreTor report and web-control classes without a server or printer. Report tests
 * build a small stock table with column and header settings. HTML tests then search the markup for
 * cells and totals, and the print test counts preview pages. The web tests fake an ASP.NET request
 * and capture its response. Request sets the application paths and HttpContext.Current used by the
 * export classes and the page, and each web test resets the context to null in finally.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using TelreTor;
using TelreTor.PridalinControls;

namespace TestingFirst
{
    /// <summary>
    /// TelreTor's report writer, printing, export and web controls, called the way a caller of the library calls them.
    /// </summary>
    [TestClass()]
    public class TelreTorReportTest
    {
        // Stock by department: Lab 10.5 and 200, then Ward 300 (and wardRows - 1 more Ward rows of 1).
        private static DataTable Stock(int wardRows)
        {
            DataTable dt = new DataTable("Stock");
            dt.Columns.Add("Dept", typeof(string));
            dt.Columns.Add("Item", typeof(string));
            dt.Columns.Add("Amount", typeof(double));
            dt.Rows.Add("Lab", "Pipette", 10.5);
            dt.Rows.Add("Lab", "Centrifuge", 200.0);
            for (int i = 0; i < wardRows; i++)
                dt.Rows.Add("Ward", "Bed " + i, i == 0 ? 300.0 : 1.0);
            return dt;
        }

        /// <summary>
        /// Dept and Item are text columns; Amount is the only one added with true, and the totals
        /// the HTML test expects are sums of it.
        /// </summary>
        private static ArrayList Columns()
        {
            ArrayList coll = new ArrayList();
            clsPridalinReportSetting.AddRep(coll, "Dept", "Dept", 10, false);
            clsPridalinReportSetting.AddRep(coll, "Item", "Item", 20, false);
            clsPridalinReportSetting.AddRep(coll, "Amount", "Amount", 10, true);
            return coll;
        }

        /// <summary>
        /// A header is a list of lines, each a list of items; this one has a single caption item.
        /// </summary>
        private static ArrayList Header()
        {
            ArrayList line = new ArrayList();
            clsPridalinReportSetting.AddHeaderFooter(line, 1, 1, 20, PridalinValueType.Caption, "Stock on hand");
            return new ArrayList { line };
        }

        // A request to Default.aspx of an application rooted at root, as the host would hand it to a page.
        private static HttpContext Request(string root, TextWriter output)
        {
            // SimpleWorkerRequest takes the application's physical and virtual paths from these
            // AppDomain values, so they are set before it is built.
            AppDomain.CurrentDomain.SetData(".appPath", root + "/");
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("Default.aspx", "", output));
            return HttpContext.Current;
        }

        [TestMethod()]
        public void HtmlReportHoldsRowsGroupHeaderAndTotals()
        {
            ArrayList groupHeader = new ArrayList();
            clsPridalinReportSetting.AddHeaderFooter(groupHeader, 1, 1, 10, PridalinValueType.Field, "Dept");
            // With Stock(1), the Lab group totals 10.5 + 200 = 210.5 and Ward has one row of 300,
            // so the grand total is 210.5 + 300 = 510.5.
            string html = clsPridalinReportSetting.ShowReportOutput("", "R1", Columns(), Stock(1), "Stock", Header(), new ArrayList(),
                                                                   "Dept", "", groupHeader, null, "", "", null, null, "", "", 0, 2, false, true).ToString();
            StringAssert.Contains(html, ">Centrifuge</td>");
            StringAssert.Contains(html, "class=groupHeaderCol><b>Lab</b>");
            StringAssert.Contains(html, "class=GroupTotal><b>210.5</b>");
            StringAssert.Contains(html, "class=GroupTotal><b>300</b>");
            StringAssert.Contains(html, "class=GrandTotal><b>510.5</b>");
        }

        [TestMethod()]
        public void HtmlReportMergesCellsWhileEveryMergeColumnKeepsItsValue_HidesColumnsOfNoLength()
        {
            ArrayList coll = new ArrayList();
            // Dept and Item are added as merge columns, and Amount has length 0.
            clsPridalinReportSetting.AddRep(coll, "Dept", "Dept", 10, false, true);
            clsPridalinReportSetting.AddRep(coll, "Item", "Item", 20, false, true);
            clsPridalinReportSetting.AddRep(coll, "Amount", "Amount", 0, false);
            string html = clsPridalinReportSetting.ShowReportOutput("", "R1", coll, Stock(1), "Stock", Header(), new ArrayList(), 0, 2).ToString();
            // Both Lab rows keep their Item text because a cell merges only while every merge
            // column repeats, and the Item values differ. The zero-length Amount column leaves no
            // 10.5 cell.
            StringAssert.Contains(html, ">Pipette</td>");
            StringAssert.Contains(html, ">Centrifuge</td>");
            Assert.IsFalse(html.Contains(">10.5</td>"));
        }

        [TestMethod()]
        public void PrintedReportRunsOnToASecondPage()
        {
            // Each page header reads the company details from the configured "Conn" database (table CompanyInfo).
            Common.ConnectionName = "Conn";
            clsPridalinReport report = new clsPridalinReport();
            report.Caption = "Stock";
            report.collHeadSet = Columns();
            report.collHeader = Header();
            report.collFooter = new ArrayList();
            report.GroupField1 = "Dept";
            // 80 Ward rows plus the two Lab rows make 82 detail lines, which must fill exactly two
            // pages.
            report.tb = Stock(80);
            PrintDocument document = new PrintDocument();
            // The preview controller draws into images instead of a printer, and each Print call
            // starts the page list that GetPreviewPageInfo returns.
            PreviewPrintController preview = new PreviewPrintController();
            document.PrintController = preview;
            // document.Print below has no other link to the report, so the pages come through this
            // object, which is also used afterwards to measure the header.
            clsWindowPrint print = new clsWindowPrint(report, document);
            document.Print();
            Assert.AreEqual(2, preview.GetPreviewPageInfo().Length);
            // Grouped by a number as by text: the rows of 1 make one group, not a group each.
            report.GroupField1 = "Amount";
            // Grouped by Amount, the 79 rows of 1 form a single group, so the page count stays at
            // two.
            document.Print();
            Assert.AreEqual(2, preview.GetPreviewPageInfo().Length);

            // A page header holds the company name, its three address lines one under another, and the caption.
            print.graphics = Graphics.FromImage(new Bitmap(100, 100));
            print.top = 0;
            print.PrintPageInfo();
            Func<Font, float> line = font => print.graphics.MeasureString("India", font).Height;
            // The header must be at least as tall as the name line, three address lines and a bold
            // Arial 10 caption line, each measured in its own font.
            Assert.IsTrue(print.top >= line(print.CompanyNameFont) + 3 * line(print.CompanyAddressFont) + line(new Font("Arial", 10.0f, FontStyle.Bold)), "header lines overprinted");
        }

        [TestMethod()]
        public void ExportWritesTheFileTheResponseRedirectsTo()
        {
            // A fresh folder under the temp path serves as the application root, with its tmp
            // subfolder made before the exports run.
            string root = Path.Combine(Path.GetTempPath(), "telretor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "tmp"));
            try
            {
                clsShowExcel excel = new clsShowExcel();
                excel.ExcelReport = "<table><tr><td>xls</td></tr></table>";
                HttpContext context = Request(root, new StringWriter());
                excel.showReportinExcel();
                // The redirect is a path from the application root, so appending it to root gives
                // the written file, which must hold the report text unchanged.
                StringAssert.EndsWith(context.Response.RedirectLocation, ".xls");
                Assert.AreEqual(excel.ExcelReport, File.ReadAllText(root + context.Response.RedirectLocation));

                clsShowWord word = new clsShowWord();
                word.wordReport = "<table><tr><td>doc</td></tr></table>";
                // A new request per export keeps the Word check from reading the Excel redirect.
                context = Request(root, new StringWriter());
                word.showReportinWord();
                StringAssert.EndsWith(context.Response.RedirectLocation, ".doc");
                Assert.AreEqual(word.wordReport, File.ReadAllText(root + context.Response.RedirectLocation));
            }
            finally
            {
                // Clearing HttpContext.Current keeps the fake request from reaching later tests;
                // then the folder and its files are deleted.
                HttpContext.Current = null;
                Directory.Delete(root, true);
            }
        }

        /// <summary>
        /// Builds the controls in OnInit inside a server form, which ASP.NET text boxes need in
        /// order to render.
        /// </summary>
        private class ControlsPage : Page
        {
            protected override void OnInit(EventArgs e)
            {
                base.OnInit(e);
                HtmlForm form = new HtmlForm();
                Controls.Add(form);
                PridalinNumericTextBox amount = new PridalinNumericTextBox();
                amount.ID = "amount";
                amount.OnBlurScript = "blurred();";
                form.Controls.Add(amount);
                PridalinWebTextBox name = new PridalinWebTextBox();
                name.ID = "name";
                name.pridalinTag = "T1";
                name.OnChangeScript = "changed();";
                form.Controls.Add(name);
                PridalinLabel label = new PridalinLabel();
                label.ID = "label";
                label.OnBlurScript = "left();";
                form.Controls.Add(label);
            }
        }

        [TestMethod()]
        public void ControlsRenderTheirScriptsAndAttributes()
        {
            StringWriter output = new StringWriter();
            try
            {
                HttpContext context = Request(Path.GetTempPath(), output);
                // ProcessRequest runs the page's whole life cycle and writes its markup to the
                // response; Flush pushes the buffered output through the worker request into the
                // StringWriter.
                new ControlsPage().ProcessRequest(context);
                context.Response.Flush();
            }
            finally
            {
                HttpContext.Current = null;
            }
            string html = output.ToString();
            // The numeric box must register its formatting script and an onchange call with the
            // format 0.00, its apostrophes HTML-encoded. The web text box and the label prefix
            // their scripts with JavaScript:, while the numeric box's onBlur keeps its script
            // exactly as set.
            StringAssert.Contains(html, "function YouWebFormatNumber(num, format, allowminus, allowblank)");
            StringAssert.Contains(html, "onchange=\"this.value=YouWebFormatNumber(this.value,&#39;0.00&#39;, false, false);\"");
            StringAssert.Contains(html, "onChange=\"JavaScript:changed();\" pridalinTag=\"T1\"");
            StringAssert.Contains(html, "onBlur=\"JavaScript:left();\"");
            StringAssert.Contains(html, "onBlur=\"blurred();\"");
        }
    }
}
