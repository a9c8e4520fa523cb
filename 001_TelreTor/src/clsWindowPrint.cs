/*
 * Lays out a tabular report from the report's DataTable and draws it onto the pages of a
 * PrintDocument. Each page gets a company and page-number block, header lines, column captions,
 * grouped detail rows with group headers, totals and footers, and at the end a grand total
 * followed by the footer lines. BeginPrint resets the row, page and sum state. Each PrintPage
 * event stores that page's Graphics and margins, then Print draws downward by advancing the shared
 * cursor top. When content would pass the bottom margin, a method throws an exception with the
 * message "New Page", which the handler turns into HasMorePages so the next page resumes at
 * rowNum. Column X positions and widths are measured from the captions on page one and stored in
 * collFieldLocation, which every later cell drawn by field name reads.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace TelreTor
{
    /// <summary>
    /// The report state used here, such as objReport, rowNum, prevRowNum, pageNo, collSum and
    /// collMergeCollection, is declared in clsPridalinPrint, so it is shared with the base class's
    /// group-footer and total logic.
    /// </summary>
    public class clsWindowPrint : TelreTor.clsPridalinPrint
    {
        public const int ErrorNumber = 1001;
        /// <summary>
        /// Replaced with the current page's Graphics at the start of every PrintPage event, so each
        /// drawing method here is only usable while a page is being printed.
        /// </summary>
        public System.Drawing.Graphics graphics = null;
        /// <summary>
        /// The page's margin rectangle, copied on every PrintPage event; its Top, Bottom, Left and
        /// Right bound all layout and every "New Page" overflow test.
        /// </summary>
        public System.Drawing.Rectangle MarginBound;
        /// <summary>
        /// Each Font and SolidBrush pair below styles one part of the report; the constructor gives
        /// every pair a default, and callers may replace them before printing starts.
        /// </summary>
        public System.Drawing.Font CompanyNameFont;
        public System.Drawing.SolidBrush CompanyNameBrush;
        public System.Drawing.Font CompanyAddressFont;
        public System.Drawing.SolidBrush CompanyAddressBrush;
        public System.Drawing.Font HeaderFont;
        public System.Drawing.SolidBrush HeaderBrush;
        public System.Drawing.Font FooterFont;
        public System.Drawing.SolidBrush FooterBrush;
        public System.Drawing.Font GroupFont;
        public System.Drawing.SolidBrush GroupBrush;
        public System.Drawing.Font GroupHeaderFont;
        public System.Drawing.SolidBrush GroupHeaderBrush;
        public System.Drawing.Font GroupFooterFont;
        public System.Drawing.SolidBrush GroupFooterBrush;
        public System.Drawing.Font GrandTotalFont;
        public System.Drawing.SolidBrush GrandTotalBrush;
        public System.Drawing.Font ColumnHeaderFont;
        public System.Drawing.SolidBrush ColumnHeaderBrush;
        public System.Drawing.Font DetailFont;
        public System.Drawing.SolidBrush DetailBrush;

        /// <summary>
        /// Although initialised to true, the constructor sets this to false, so a border is drawn
        /// only if a caller turns it back on after construction.
        /// </summary>
        public bool ShowBorder = true;

        /// <summary>
        /// Pen for the optional rectangle around the margins, drawn once per page by Print when
        /// ShowBorder is set.
        /// </summary>
        public System.Drawing.Pen BorderPen = null;

        /// <summary>
        /// With this set, each detail row is followed by a separator line, and the measuring pass
        /// reserves 4 extra units per row so the page-overflow test includes that line.
        /// </summary>
        public bool ShowHorizontalLine = false;
        /// <summary>
        /// With this set, PrintColumnHeader draws a line at each column's left edge, running from
        /// the top margin to the bottom margin.
        /// </summary>
        public bool ShowVerticalLine = false;

        public System.Drawing.Pen HorizontalLinePen = null;
        public System.Drawing.Pen VerticalLinePen = null;

        /// <summary>
        /// Maps an upper-cased field name to the Rectangle whose X and Width place that field's
        /// cells. It is filled only while pageNo is 1 and is never cleared, so every page and later
        /// print job reuse the same X positions.
        /// </summary>
        private System.Collections.Hashtable collFieldLocation = new System.Collections.Hashtable();
        /// <summary>
        /// Kept for reference only; printing itself runs through the two event handlers that the
        /// constructor attaches to this document.
        /// </summary>
        public PrintDocument printDocument = null;
        /// <summary>
        /// Vertical drawing cursor, in the same units as MarginBound. Every print method draws at
        /// top and moves it down, and stacked columns temporarily move it and then restore it to
        /// the row's starting top.
        /// </summary>
        public int top = 0;

        /// <summary>
        /// Sets up default pens, fonts and brushes and attaches the BeginPrint and PrintPage
        /// handlers, so only this constructor connects the object to the printing cycle.
        /// </summary>
        public clsWindowPrint(TelreTor.clsPridalinReport report, PrintDocument printDocument)
            : base(report)
        {
            this.printDocument = printDocument;

            this.BorderPen = new Pen(Color.Silver, 1);
            this.HorizontalLinePen = new Pen(Color.Silver, 1);
            this.VerticalLinePen = new Pen(Color.Silver, 1);

            this.CompanyNameFont = new Font("Arial", 12.0f, FontStyle.Bold);
            this.CompanyNameBrush = new SolidBrush(Color.Black);

            this.HeaderFont = new Font("Arial", 8.0f, FontStyle.Bold);
            this.HeaderBrush = new SolidBrush(Color.Black);

            this.FooterFont = new Font("Arial", 8.0f, FontStyle.Bold);
            this.FooterBrush = new SolidBrush(Color.Black);

            this.ColumnHeaderFont = new Font("Arial", 8.0f, FontStyle.Bold);
            this.ColumnHeaderBrush = new SolidBrush(Color.Black);

            this.GroupFont = new Font("Arial", 8.0f, FontStyle.Bold);
            this.GroupBrush = new SolidBrush(Color.Black);

            this.GroupHeaderFont = new Font("Arial", 8.0f, FontStyle.Bold);
            this.GroupHeaderBrush = new SolidBrush(Color.Black);

            this.GroupFooterFont = new Font("Arial", 8.0f, FontStyle.Bold);
            this.GroupFooterBrush = new SolidBrush(Color.Black);

            this.GrandTotalFont = new Font("Arial", 8.0f, FontStyle.Bold);
            this.GrandTotalBrush = new SolidBrush(Color.Black);

            this.DetailFont = new Font("Arial", 8.0f, FontStyle.Regular);
            this.DetailBrush = new SolidBrush(Color.Black);

            // The address lines take the detail font and brush as the same object instances, not
            // copies, so a change made through one of these brush references also changes the
            // other.
            this.CompanyAddressBrush = this.DetailBrush;
            this.CompanyAddressFont = this.DetailFont;

            // Overrides the field initialiser, so borders are off by default.
            this.ShowBorder = false;
            // Attaching both handlers here means each call to printDocument.Print raises
            // BeginPrint once, which resets state, and then PrintPage once per page until
            // HasMorePages stays false.
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
        }

        /// <summary>
        /// Runs once per print job before the first page, so state left over from an earlier job
        /// does not leak into this one.
        /// </summary>
        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Holds, for each merge column, the last value printed in it, keyed by the upper-cased
            // field name. Hashtable.Add throws if two merge settings have names that differ only
            // in case.
            this.collMergeCollection = new System.Collections.Hashtable(this.objReport.collHeadSet.Count);
            foreach (clsPridalinReportSetting pridalinReportSetting in this.objReport.collHeadSet)
            {
                if (pridalinReportSetting.MergeColumn)
                    this.collMergeCollection.Add(pridalinReportSetting.fieldName.ToUpper(), "");
            }
            // Zeroing rowNum makes the job start from the first DataTable row, and zeroing pageNo
            // makes the first PrintPageInfo call produce page 1, which PrintColumnHeader relies on
            // to measure the column layout.
            this.prevRowNum = 0;
            this.rowNum = 0;
            this.pageNo = 0;
            // Sums collected while drawing rows start empty, so totals are not carried over from
            // an earlier print job.
            this.collSum.Clear();
        }

        /// <summary>
        /// Each page runs Print from the top. Running out of space surfaces as the "New Page"
        /// exception, and rowNum, which persists between events, tells the next call where to
        /// continue.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Every drawing method reads graphics and MarginBound, so both are stored before Print
            // is called.
            this.graphics = e.Graphics;
            this.MarginBound = e.MarginBounds;
            try
            {
                // The bool returned by Print is not used. A normal return leaves HasMorePages at
                // its default false, which ends the job.
                this.Print();
            }
            catch (Exception ex)
            {
                // Print throws "New Page" when the page is full: the rest goes on the next page.
                if (ex.Message != "New Page")
                    throw;
                // Any exception with a different message propagates out of the print job
                // unchanged.
                e.HasMorePages = true;
            }
        }

        /// <summary>
        /// Draws the footer lines. It is reached only from PrintReportTotal, so the footer appears
        /// once, after the grand total, and not on every page.
        /// </summary>
        public void PrintFooter()
        {
            foreach (object obj in this.objReport.collFooter)
            {
                System.Drawing.StringAlignment stringAlignment = System.Drawing.StringAlignment.Center;
                Rectangle lineRect = Rectangle.Empty;

                // A non-zero width makes PrintColumnData use this size as given, instead of
                // deriving a width from the text length.
                SizeF tmpsz = new System.Drawing.SizeF(this.MarginBound.Right, 0.0f);

                if (obj is ArrayList)
                {
                    // Row -1 is passed because footer layouts are not tied to a data row.
                    this.PrintHeaderFooter((ArrayList)obj, -1, this.MarginBound.Left, this.FooterFont);
                }
                else
                {
                    // Entries that are neither a layout list nor a string are skipped without
                    // output.
                    if (!(obj is string))
                        continue;
                    string s = Common.MyCStr(obj);
                    lineRect = this.PrintColumnData("", s, this.FooterFont, this.FooterBrush, tmpsz, this.MarginBound.Left, Common.MyLen(s), stringAlignment, false);
                    this.top += lineRect.Height + 1;
                }
            }
        }

        /// <summary>
        /// Runs on every page after the company block. An ArrayList entry is drawn as a positioned
        /// layout and a string entry as a centred line, each moving top down.
        /// </summary>
        public void PrintHeader()
        {
            foreach (object obj in this.objReport.collHeader)
            {
                System.Drawing.StringAlignment stringAlignment = System.Drawing.StringAlignment.Center;
                Rectangle lineRect = Rectangle.Empty;

                SizeF tmpsz = new System.Drawing.SizeF(this.MarginBound.Right, 0.0f);
                if (obj is ArrayList)
                {
                    this.PrintHeaderFooter((ArrayList)obj, -1, this.MarginBound.Left, this.HeaderFont);
                }
                else
                {
                    if (!(obj is string))
                        continue;
                    string s = Common.MyCStr(obj);
                    lineRect = this.PrintColumnData("", s, this.HeaderFont, this.HeaderBrush, tmpsz, this.MarginBound.Left, Common.MyLen(s), stringAlignment, false);
                    this.top += lineRect.Height + 1;
                }
            }
        }

        /// <summary>
        /// Draws a plain-text group heading at the left margin, then a rule across the full margin
        /// width, leaving top 2 units below the rule.
        /// </summary>
        public void PrintGroupHeaderData(string data)
        {
            // The layout area spans the margin width and is one GroupFont line high, which bounds
            // the measured height used to advance top.
            SizeF stringsize = new System.Drawing.SizeF(this.MarginBound.Width, this.GroupFont.GetHeight(graphics));
            SizeF sizeF = graphics.MeasureString(data, this.GroupFont, stringsize);
            System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat();
            this.graphics.DrawString(data, this.GroupFont, this.GroupBrush, new RectangleF(this.MarginBound.Left, this.top, stringsize.Width, sizeF.Height), strFormat);
            // Moves top past the text plus 1 unit, so the rule that follows is drawn just under
            // the heading.
            this.top = this.top + (int)sizeF.Height + 1;
            // A new Pen is created from GroupBrush on every call, so the rule always matches the
            // group text colour.
            this.graphics.DrawLine(new Pen(this.GroupBrush, 1f), (float)this.MarginBound.Left, (float)this.top, (float)this.MarginBound.Right, (float)this.top);
            this.top = this.top + 2;
        }

        /// <summary>
        /// Compares the current row's group values with the previous row's, outermost level first.
        /// The first level that differs gets its header, and every configured deeper level below it
        /// gets one too. For example, with previous values ("A","X") and current ("A","Y"), level 1
        /// matches and level 2 differs, so level 2 and any configured level 3 and 4 headers are
        /// printed.
        /// </summary>
        public void PrintGroupHeader(string prevGroup1, string prevGroup2, string prevGroup3, string prevGroup4)
        {
            // Normalises the previous values through Common.MyCStr, the same conversion applied to
            // the row values they are compared with.
            prevGroup1 = Common.MyCStr(prevGroup1);
            prevGroup2 = Common.MyCStr(prevGroup2);
            prevGroup3 = Common.MyCStr(prevGroup3);
            prevGroup4 = Common.MyCStr(prevGroup4);

            // The headers describe the row about to be drawn, which is the one at rowNum.
            DataRow row = this.objReport.tb.Rows[this.rowNum];
            string data = "";

            // A level counts only when its group field name is non-empty; string.Compare returns 0
            // only for equal text, so any difference starts a new group.
            if (Common.MyLen(this.objReport.GroupField1) > 0 && string.Compare(Common.MyCStr(row[this.objReport.GroupField1]), prevGroup1) != 0)
            {
                // When a description field is configured, its value is shown in place of the raw
                // grouping value.
                if (Common.MyLen(this.objReport.GroupDescriptionField1) == 0)
                    data = Common.MyCStr(row[this.objReport.GroupField1]);
                else
                    data = Common.MyCStr(row[this.objReport.GroupDescriptionField1]);

                // An empty value suppresses the header for the changed level. The deeper levels
                // printed below have no such check, so they may print empty headings.
                if (Common.MyLen(data) > 0)
                {
                    // A configured GroupHeader1 layout takes precedence over the plain text
                    // heading.
                    if (this.objReport.GroupHeader1 != null && this.objReport.GroupHeader1.Count > 0)
                        this.PrintGroupHeader(this.objReport.GroupHeader1);
                    else
                        this.PrintGroupHeaderData(data); 
                }
                
                #region
                // When level 1 changes, every inner group restarts as well, so each configured
                // deeper level prints its header regardless of whether its own value changed.
                data = "";

                if (Common.MyLen(this.objReport.GroupField2) > 0)
                {
                    if (Common.MyLen(this.objReport.GroupDescriptionField2) == 0)
                        data = Common.MyCStr(row[this.objReport.GroupField2]);
                    else
                        data = Common.MyCStr(row[this.objReport.GroupDescriptionField2]);

                    if (this.objReport.GroupHeader2 != null && this.objReport.GroupHeader2.Count > 0)
                        this.PrintGroupHeader(this.objReport.GroupHeader2);
                    else
                        this.PrintGroupHeaderData(data); 
                    data = "";
                }


                if (Common.MyLen(this.objReport.GroupField3) > 0)
                {
                    if (Common.MyLen(this.objReport.GroupDescriptionField3) == 0)
                        data = Common.MyCStr(row[this.objReport.GroupField3]);
                    else
                        data = Common.MyCStr(row[this.objReport.GroupDescriptionField3]);

                    if (this.objReport.GroupHeader3 != null && this.objReport.GroupHeader3.Count > 0)
                        this.PrintGroupHeader(this.objReport.GroupHeader3);
                    else
                        this.PrintGroupHeaderData(data); 
                    data = "";
                }
                if (Common.MyLen(this.objReport.GroupField4) > 0)
                {
                    if (Common.MyLen(this.objReport.GroupDescriptionField4) == 0)
                        data = Common.MyCStr(row[this.objReport.GroupField4]);
                    else
                        data = Common.MyCStr(row[this.objReport.GroupDescriptionField4]);

                    if (this.objReport.GroupHeader4 != null && this.objReport.GroupHeader4.Count > 0)
                        this.PrintGroupHeader(this.objReport.GroupHeader4);
                    else
                        this.PrintGroupHeaderData(data); 
                    data = "";
                }
                #endregion
            }
            else if (Common.MyLen(this.objReport.GroupField2) > 0 && string.Compare(Common.MyCStr(row[this.objReport.GroupField2]), prevGroup2) != 0)
            {
                // Reached only when level 1 is unchanged or unconfigured but level 2 differs; the
                // same pattern then repeats one level deeper.
                if (Common.MyLen(this.objReport.GroupDescriptionField2) == 0)
                    data = Common.MyCStr(row[this.objReport.GroupField2]);
                else
                    data = Common.MyCStr(row[this.objReport.GroupDescriptionField2]);

                    if (Common.MyLen(data) > 0)
                    {
                        if (this.objReport.GroupHeader2 != null && this.objReport.GroupHeader2.Count > 0)
                            this.PrintGroupHeader(this.objReport.GroupHeader2);
                        else
                            this.PrintGroupHeaderData(data); 
                    }
                    
                    // Clears the text before the cascade, so the deeper levels start from an empty
                    // value.
                    data = "";
                #region
                // Levels 3 and 4 restart under the new level 2 group, so their headers follow.
                if (Common.MyLen(this.objReport.GroupField3) > 0)
                {
                    if (Common.MyLen(this.objReport.GroupDescriptionField3) == 0)
                        data = Common.MyCStr(row[this.objReport.GroupField3]);
                    else
                        data = Common.MyCStr(row[this.objReport.GroupDescriptionField3]);

                    if (this.objReport.GroupHeader3 != null && this.objReport.GroupHeader3.Count > 0)
                        this.PrintGroupHeader(this.objReport.GroupHeader3);
                    else
                        this.PrintGroupHeaderData(data); 
                    data = "";
                }
                if (Common.MyLen(this.objReport.GroupField4) > 0)
                {
                    if (Common.MyLen(this.objReport.GroupDescriptionField4) == 0)
                        data = Common.MyCStr(row[this.objReport.GroupField4]);
                    else
                        data = Common.MyCStr(row[this.objReport.GroupDescriptionField4]);

                    if (this.objReport.GroupHeader4 != null && this.objReport.GroupHeader4.Count > 0)
                        this.PrintGroupHeader(this.objReport.GroupHeader4);
                    else
                        this.PrintGroupHeaderData(data); 
                    data = "";
                }
                #endregion
            }
            else if (Common.MyLen(this.objReport.GroupField3) > 0 && string.Compare(Common.MyCStr(row[this.objReport.GroupField3]), prevGroup3) != 0)
            {
                // Level 3 changed while levels 1 and 2 did not; only level 4 can follow it in the
                // cascade.
                if (Common.MyLen(this.objReport.GroupDescriptionField3) == 0)
                    data = Common.MyCStr(row[this.objReport.GroupField3]);
                else
                    data = Common.MyCStr(row[this.objReport.GroupDescriptionField3]);

                    if (Common.MyLen(data) > 0)
                    {
                        if (this.objReport.GroupHeader3 != null && this.objReport.GroupHeader3.Count > 0)
                            this.PrintGroupHeader(this.objReport.GroupHeader3);
                        else
                            this.PrintGroupHeaderData(data); 
                    }
                    
                    data = "";
                #region
                if (Common.MyLen(this.objReport.GroupField4) > 0)
                {
                    if (Common.MyLen(this.objReport.GroupDescriptionField4) == 0)
                        data = Common.MyCStr(row[this.objReport.GroupField4]);
                    else
                        data = Common.MyCStr(row[this.objReport.GroupDescriptionField4]);

                    if (this.objReport.GroupHeader4 != null && this.objReport.GroupHeader4.Count > 0)
                        this.PrintGroupHeader(this.objReport.GroupHeader4);
                    else
                        this.PrintGroupHeaderData(data); 
                    data = "";
                }
                #endregion
            }
            else
            {
                // Returns with nothing drawn when no configured level differs from the previous
                // row, which is the usual case inside a group.
                if (!(Common.MyLen(this.objReport.GroupField4) > 0 && string.Compare(Common.MyCStr(row[this.objReport.GroupField4]), prevGroup4) != 0))
                    return;

                if (Common.MyLen(this.objReport.GroupDescriptionField4) == 0)
                    data = Common.MyCStr(row[this.objReport.GroupField4]);
                else
                    data = Common.MyCStr(row[this.objReport.GroupDescriptionField4]);

                    if (Common.MyLen(data) > 0)
                    {
                        if (this.objReport.GroupHeader4 != null && this.objReport.GroupHeader4.Count > 0)
                            this.PrintGroupHeader(this.objReport.GroupHeader4);
                        else
                            this.PrintGroupHeaderData(data); 
                    }
            }
        }

        /// <summary>
        /// Draws the top-of-page block: the centred company name, then three centred address lines,
        /// with page number, a blank line and print date at the right on the same lines, then the
        /// report caption. It also advances the page counter.
        /// </summary>
        public void PrintPageInfo()
        {
           
            // The counter is advanced before Print reaches PrintColumnHeader, so the column-layout
            // step sees pageNo equal to 1 on the first page.
            this.pageNo = this.pageNo + 1;
            string pageText = "Page : " + Common.MyCStr(this.pageNo);
            string emptyText = "";
            string printDate = Common.GetPrintDate(DateTime.Now);

            // infoLength is the longest of the right-hand texts in characters. For page 3, "Page :
            // 3, " has 10 characters, and the date text counts only if it is longer.
            int a1 = Common.MyLen(pageText + ", " + emptyText);
            int a2 = 0;
            int a3 = Common.MyLen(printDate);
            int val1 = System.Math.Max(a1, a2);
            int infoLength = System.Math.Max(val1, a3);

            // Estimates the width as the font size times the character count. With an 8-point
            // DetailFont and infoLength 10, fntW is 80, so the right-hand block starts 80 units
            // left of the right margin. PrintColumnData derives the same width from the length, so
            // the block ends at the margin.
            int fntW = (int)(this.DetailFont.SizeInPoints * infoLength);
            int left = this.MarginBound.Right - fntW;

            // The company lines are read from the static clsCompanyInfo fields right after
            // GetCompanyInfo is called on a new clsTuning instance.
            clsTuning objTuning = new clsTuning();
            objTuning.GetCompanyInfo();
            
            string companyName = TelreTor.clsCompanyInfo.companyName;
            string companyAddress1 = TelreTor.clsCompanyInfo.companyAddress1;
            string companyAddress2 = TelreTor.clsCompanyInfo.companyAddress2;
            string companyAddress3 = TelreTor.clsCompanyInfo.companyAddress3;

            System.Drawing.StringAlignment stringAlignment = System.Drawing.StringAlignment.Center;
            Rectangle lineRect = Rectangle.Empty;

            SizeF tmpsz = new System.Drawing.SizeF(this.MarginBound.Right, 0.0f);
            string data = companyName;
            // Centred text with a non-zero width in tmpsz, so PrintColumnData keeps that width
            // rather than computing one from the text length.
            lineRect = this.PrintColumnData("", data, this.CompanyNameFont, this.CompanyNameBrush, tmpsz, this.MarginBound.Left, Common.MyLen(data), stringAlignment, false);
            this.top = this.top + lineRect.Height + 1;
            data = companyAddress1;
            lineRect = this.PrintColumnData("", data, this.CompanyAddressFont, this.CompanyAddressBrush, tmpsz, this.MarginBound.Left, Common.MyLen(data), stringAlignment, false);
            data = pageText;
            lineRect = this.PrintColumnData("", data, this.DetailFont, this.DetailBrush, left, infoLength, false, false);
            // Moves top by the page text's height plus 3, not by the address height, so a tall
            // address line can overlap the next one.
            this.top = this.top + lineRect.Height + 3;
            data = companyAddress2;
            Rectangle address2 = this.PrintColumnData("", data, this.CompanyAddressFont, this.CompanyAddressBrush, tmpsz, this.MarginBound.Left, Common.MyLen(data), stringAlignment, false);
            data = emptyText;
            lineRect = this.PrintColumnData("", data, this.DetailFont, this.DetailBrush, left, infoLength, false, false);
            // On this line the move uses the address height, since the right-hand text here is
            // empty.
            this.top = this.top + address2.Height + 1;
            data = companyAddress3;
            lineRect = this.PrintColumnData("", data, this.CompanyAddressFont, this.CompanyAddressBrush, tmpsz, this.MarginBound.Left, Common.MyLen(data), stringAlignment, false);
            data = printDate;
            lineRect = this.PrintColumnData("", data, this.DetailFont, this.DetailBrush, left, infoLength, false, false);
            this.top = this.top + lineRect.Height + 1;
            System.Drawing.StringAlignment stringAlignment1 = System.Drawing.StringAlignment.Center;
            lineRect = Rectangle.Empty;
            SizeF tmpsz1 = new System.Drawing.SizeF(this.MarginBound.Right, 0.0f);
            // The caption uses its own 10-point bold font, created on each page.
            data = objReport.Caption;
            lineRect = this.PrintColumnData("", data, new System.Drawing.Font("Arial", 10.0f, FontStyle.Bold), new SolidBrush(Color.Black), tmpsz1, this.MarginBound.Left, Common.MyLen(data), stringAlignment1, false);
            this.top = this.top + lineRect.Height + 3;
        }

        /// <summary>
        /// Draws one page from its top: the page block, an optional border, the header lines and
        /// then as many data rows as fit. The call order matters, because PrintPageInfo advances
        /// pageNo before PrintData lays out the columns.
        /// </summary>
        public bool Print()
        {
            // The cursor starts 1 unit inside the top margin on every page.
            this.top = this.MarginBound.Top + 1;
            this.PrintPageInfo();
            if (this.ShowBorder)
                this.graphics.DrawRectangle(this.BorderPen, this.MarginBound);
            this.PrintHeader();
            return this.PrintData();
        }

        /// <summary>
        /// Draws column captions, then rows from rowNum onward, grouped with headers and footers,
        /// and finally the grand total. If the page fills, it throws "New Page" and leaves rowNum
        /// at the first row not yet drawn. If all rows were done on an earlier page, the loop is
        /// skipped and only the column headers, total and footer are drawn.
        /// </summary>
        public bool PrintData()
        {
            setSumColl();

            // Captions are repeated at the top of every page.
            this.PrintColumnHeader();
            // The previous group values start empty on each page, so the first row of a page
            // reprints its group headers unless its group values are empty.
            string prevGroup1 = "";
            string prevGroup2 = "";
            string prevGroup3 = "";
            string prevGroup4 = "";
            // Merge memory is reset per page, so a merged column shows its value again on the
            // first row of each page instead of being blank.
            foreach (clsPridalinReportSetting pridalinReportSetting in objReport.collHeadSet)
            {
                if (pridalinReportSetting.MergeColumn)
                    this.collMergeCollection[pridalinReportSetting.fieldName.ToUpper()] = "";
            }
            bool printDummy;
            while (this.rowNum < this.objReport.tb.Rows.Count)
            {
                // Leaves one detail line of space before each group's header.
                this.top = this.top + (int)this.DetailFont.GetHeight(graphics);
                this.PrintGroupHeader(prevGroup1, prevGroup2, prevGroup3, prevGroup4);
                // Records this group's values after the header is drawn; the next pass of this
                // loop compares against them to find the group change.
                if (Common.MyLen(this.objReport.GroupField1) > 0)
                    prevGroup1 = this.objReport.tb.Rows[this.rowNum][this.objReport.GroupField1].ToString();

                if (Common.MyLen(this.objReport.GroupField2) > 0)
                    prevGroup2 = this.objReport.tb.Rows[this.rowNum][this.objReport.GroupField2].ToString();

                if (Common.MyLen(this.objReport.GroupField3) > 0)
                    prevGroup3 = this.objReport.tb.Rows[this.rowNum][this.objReport.GroupField3].ToString();

                if (Common.MyLen(this.objReport.GroupField4) > 0)
                    prevGroup4 = this.objReport.tb.Rows[this.rowNum][this.objReport.GroupField4].ToString();

                printDummy = true;
                // GroupCondition from the base class decides how long the rows stay in the current
                // group; rowNum advances inside this loop.
                while (this.GroupCondition(prevGroup1, prevGroup2, prevGroup3, prevGroup4))
                {
                    printDummy = true;
                    // prevRowNum keeps the last row actually drawn, which PrintGroupFooter later
                    // uses to fill group footer fields after rowNum has moved on.
                    this.prevRowNum = this.rowNum;
                    DataRow row = this.objReport.tb.Rows[this.rowNum];
                    Rectangle rowRect = Rectangle.Empty;
                    int rowTop = this.top;
                    // Pass 1 only measures (printDummy true) to find the row height and test for
                    // overflow; pass 2 draws. Because a row that would not fit throws before
                    // anything is drawn, it is printed whole on the next page.
                    for (int pass = 1; pass <= 2; ++pass)
                    {
                        Rectangle rect = new Rectangle(this.MarginBound.Left, this.top, 0, 0);
                        Rectangle stackRect = Rectangle.Empty;
                        int settingIndex = 0;
                        int columnPosition = 0;
                        // Settings are read in order, and each value of columnPosition collects
                        // the consecutive settings with that position into one vertical stack. The
                        // list must be ordered by ColumnPosition, since a setting whose position
                        // falls below the counter is never consumed and this loop would not end.
                        while (settingIndex < this.objReport.collHeadSet.Count)
                        {
                            clsPridalinReportSetting hSet = (clsPridalinReportSetting)this.objReport.collHeadSet[settingIndex];
                            while (settingIndex < this.objReport.collHeadSet.Count && columnPosition == hSet.ColumnPosition)
                            {
                                string data = Common.MyCStr(row[hSet.fieldName]);
                                bool alignRight = false;
                                Type type = this.objReport.tb.Columns[hSet.fieldName].DataType;
                                DataBaseType dataBaseType = Common.ReturnDBType(type.ToString());
                                // Numeric columns are right-aligned; only float columns are also
                                // reformatted, through Common.myformat.
                                if (dataBaseType == DataBaseType.dbFloat || dataBaseType == DataBaseType.dbNumber)
                                {
                                    if (dataBaseType == DataBaseType.dbFloat)
                                    {
                                        // With HideZero set, a zero float value prints as an empty
                                        // cell.
                                        if (hSet.HideZero && Common.MyCDbl(data) == 0.0)
                                            data = "";
                                        else
                                            data = Common.myformat(data, hSet.ShowDrCr, true, 10, 2);
                                    }
                                    alignRight = true;
                                }
                                else if (dataBaseType == DataBaseType.dbDate)
                                    data = Common.GetPrintDate(Common.MyCDate(data));
                                // Summing only in the drawing pass counts each row once, even when
                                // its measuring pass throws "New Page" and the row is measured
                                // again on the next page.
                                if (hSet.showTotal && !printDummy)
                                    this.SumValue(hSet.fieldName);
                                // Blanks a cell equal to the last value printed in that column,
                                // while still remembering the real value. For example, values "A",
                                // "A", "B" print as "A", "", "B".
                                if (hSet.MergeColumn && !printDummy)
                                {
                                    string cellValue = data;
                                    if (string.Compare(Common.MyCStr(this.collMergeCollection[hSet.fieldName.ToUpper()]), data) == 0)
                                        data = "";
                                    this.collMergeCollection[hSet.fieldName.ToUpper()] = cellValue;
                                }
                                // Left and length are 0 because a named field takes its X and
                                // width from collFieldLocation.
                                rect = this.PrintColumnData(hSet.fieldName, data, this.DetailFont, this.DetailBrush, 0, 0, alignRight, printDummy);
                                stackRect.Height = stackRect.Height + rect.Height;
                                ++settingIndex;
                                if (settingIndex >= this.objReport.collHeadSet.Count)
                                    break;
                                hSet = (clsPridalinReportSetting)this.objReport.collHeadSet[settingIndex];
                                // The next setting in the same stack is placed directly below this
                                // cell.
                                this.top = this.top + rect.Height;
                            }
                            ++columnPosition;
                            // Each column starts from the row's top; the extra unit means every
                            // column after the first is drawn 1 unit lower.
                            this.top = rowTop;
                            ++this.top;
                            // The row height is the tallest stack among all its columns.
                            rowRect.Height = System.Math.Max(stackRect.Height, rowRect.Height);
                            stackRect = Rectangle.Empty;
                        }
                        // After the measuring pass only, top is moved below the row so the
                        // overflow test sees where the row would end.
                        if (printDummy)
                        {
                            this.top = this.top + rowRect.Height;
                            rowRect = Rectangle.Empty;
                            if (this.ShowHorizontalLine)
                                this.top = this.top + 4;
                        }
                        // Throwing here, before pass 2, leaves rowNum unchanged, so the whole row
                        // moves to the next page.
                        if (this.top > this.MarginBound.Bottom)
                            throw new Exception("New Page");
                        printDummy = (!printDummy);
                        this.top = rowTop;
                    }
                    // Moves top past the drawn row using the height measured again in pass 2.
                    this.top = this.top + rowRect.Height + 1;
                   
                        // The row is finished; the next event or iteration starts from the
                        // following row.
                        ++this.rowNum;

                        if (!(this.rowNum < this.objReport.tb.Rows.Count))
                            break;

                        // Overflow between rows is signalled only while RecordNumber, a base-class
                        // value, is below NumberOfRecords minus one.
                        if (this.MarginBound.Bottom < this.top && this.RecordNumber < this.NumberOfRecords - 1)
                            throw new Exception("New Page");
                        // The separator goes below each row except the last one in the table.
                        if (this.ShowHorizontalLine)
                        {
                            this.graphics.DrawLine(this.HorizontalLinePen, new Point(this.MarginBound.Left, this.top), new Point(this.MarginBound.Right, this.top));
                            this.top = this.top + 3;
                        }
                   
                }
                // Past the last row, the final group gets its closing rule and footer, and the row
                // loop ends.
                if (!(this.rowNum < this.objReport.tb.Rows.Count))
                {
                    // rowNum is stepped back to the last row for the footer call and restored
                    // afterwards, so it ends equal to the row count and no row is reprinted on a
                    // later page.
                    --this.rowNum;
                    if (this.rowNum >= 0)
                    {
                        this.graphics.DrawLine(new Pen(Color.Black), this.MarginBound.Left, this.top, this.MarginBound.Right, this.top);
                        ++this.top;
                        // Here the first group value is passed empty, unlike the mid-report call
                        // below, which passes prevGroup1.
                        this.PrintGroupFooter("", prevGroup2, prevGroup3, prevGroup4);
                    }
                    ++this.rowNum;
                    break;
                }
                // Tested before the group footer, so the footer is not started below the bottom
                // margin.
                if (this.MarginBound.Bottom < this.top && this.RecordNumber < this.NumberOfRecords - 1)
                    throw new Exception("New Page");
                this.graphics.DrawLine(new Pen(Color.Black), this.MarginBound.Left, this.top, this.MarginBound.Right, this.top);
                ++this.top;
                // Closes the group that just ended, using the values recorded from its rows.
                this.PrintGroupFooter(prevGroup1, prevGroup2, prevGroup3, prevGroup4);
                if (this.MarginBound.Bottom < this.top && this.RecordNumber < this.NumberOfRecords - 1)
                    throw new Exception("New Page");
                
            }
            // Reached after the rows are exhausted or when a page begins with no rows left;
            // PrintReportTotal also draws the footer lines.
            this.PrintReportTotal();
            if (this.MarginBound.Bottom < this.top && this.RecordNumber < this.NumberOfRecords - 1)
                throw new Exception("New Page");
            // Always false; the end of the job is signalled by HasMorePages staying unset, not by
            // this value.
            return false;
        }

        /// <summary>
        /// Passes an empty size, so the core overload either derives the width from length or uses
        /// the field's stored location.
        /// </summary>
        public Rectangle PrintColumnData(string fieldName, string data, System.Drawing.Font fnt, Brush brush, int left, int length,
                                        bool alignRight, bool printDummy)
        {
            SizeF size = new SizeF(0.0f, 0.0f);
            return this.PrintColumnData(fieldName, data, fnt, brush, size, left, length, alignRight, printDummy);
        }

        /// <summary>
        /// Maps the bool to Far (right) or Near (left) alignment before calling the core overload.
        /// </summary>
        public Rectangle PrintColumnData(string fieldName, string data, System.Drawing.Font fnt, Brush brush,
                                         System.Drawing.SizeF tmpsz,int left, int length, bool alignRight, bool printDummy)
        {
            System.Drawing.StringAlignment stringAlignment = System.Drawing.StringAlignment.Near;
            if (alignRight)
                stringAlignment = System.Drawing.StringAlignment.Far;

            return this.PrintColumnData(fieldName, data, fnt, brush, tmpsz, left, length, stringAlignment, printDummy);
        }

        /// <summary>
        /// Measures data within a width and ten lines of fnt height, draws it unless printDummy is
        /// set, and returns its box at the current top. It leaves top unchanged; callers move it by
        /// the returned Height.
        /// </summary>
        public Rectangle PrintColumnData(string fieldName, string data, System.Drawing.Font fnt, Brush brush, 
                                        System.Drawing.SizeF tmpsz, int left, int length, System.Drawing.StringAlignment stringAlignment, bool printDummy)
        {
            Rectangle rectangle = new Rectangle(left, this.top, 0, 0);
            
       
            // A named field always takes X and width from collFieldLocation, overriding left and
            // tmpsz. A name that PrintColumnHeader never registered makes the unboxing below
            // throw.
            if (Common.MyLen(fieldName) > 0)
            {
                Rectangle tmprect = (Rectangle)collFieldLocation[fieldName.ToUpper()];
                left = tmprect.X;
                tmpsz = new SizeF(tmprect.Width, (fnt.GetHeight(this.graphics) * 10.0f));
            }
            else if (tmpsz.Width == 0.0 && tmpsz.Height == 0.0)
            {
                // Without a name or a size, the width is the font size times the character count.
                // For example, an 8-point font with length 12 gives a width of 96.
                int a3 = (int)fnt.Size * length;
                tmpsz = new System.Drawing.SizeF(a3, (fnt.GetHeight(graphics) * 10.0f));
            }
            
            System.Drawing.StringFormat stringFormat;
            stringFormat = new System.Drawing.StringFormat();
            stringFormat.Alignment = stringAlignment;
            int charactersFitted;
            int numLinesFilled;

            //Determine the size of string being printed
            System.Drawing.SizeF strSize = this.graphics.MeasureString(data, fnt, tmpsz, stringFormat,  out charactersFitted, out numLinesFilled); 
            // The measured height, limited by the ten-line layout area, becomes the row height the
            // callers stack and add up.
            float lineHeight = strSize.Height;
            // In measuring mode nothing is drawn, but the same box is still returned, so both
            // passes compute identical heights.
            if(!printDummy)
                this.graphics.DrawString(data, fnt, brush, new RectangleF(left, this.top, tmpsz.Width, lineHeight), stringFormat);
            // The height is truncated to an int, so fractional parts of a line are dropped from
            // the cursor movement.
            rectangle.Height = (int) lineHeight;
            rectangle.X = left;
            rectangle.Width = (int) tmpsz.Width;
            return rectangle;
        }

        /// <summary>
        /// Draws the caption row between two black rules. On page 1 it also fixes each field's X
        /// and width in collFieldLocation, and all later cells are placed from those entries.
        /// </summary>
        public void PrintColumnHeader()
        {
            int left = this.MarginBound.Left;
            Rectangle cellRect = new Rectangle(left, this.top, 0, 0);
            Rectangle rowRect = new Rectangle(0, 0, 0, 0);
            Rectangle stackRect = new Rectangle(0, 0, 0, 0);
            // The upper rule is drawn at the current top, and top then moves 1 unit below it.
            this.graphics.DrawLine(new Pen(Color.Black), new Point(this.MarginBound.Left, this.top), new Point(this.MarginBound.Right, this.top));
            ++this.top;
            int rowTop = this.top;
            int columnPosition = 0;
            int settingIndex = 0;
            bool prevAlignRight = false;
            while (settingIndex < this.objReport.collHeadSet.Count)
            {
                clsPridalinReportSetting hSet = (clsPridalinReportSetting)this.objReport.collHeadSet[settingIndex];

                // Vertical lines run the full margin height, not only the caption row.
                if (this.ShowVerticalLine)
                    this.graphics.DrawLine(this.VerticalLinePen, new Point(left, this.MarginBound.Top), new Point(left, this.MarginBound.Bottom));
                // The layout is measured only on the first page; on later pages the stored
                // rectangles are reused, so every page has the same columns.
                if (this.pageNo == 1)
                {
                    ArrayList stackFields = new ArrayList();
                    int stackIndex = settingIndex;
                    int maxWidth = 0;
                    while (stackIndex < this.objReport.collHeadSet.Count && (columnPosition == hSet.ColumnPosition))
                    {
                        bool alignRight = false;
                        Type type = this.objReport.tb.Columns[hSet.fieldName].DataType;
                        DataBaseType dataBaseType = Common.ReturnDBType(type.ToString());
                        if (dataBaseType == DataBaseType.dbFloat || dataBaseType == DataBaseType.dbNumber)
                            alignRight = true;

                        // A measure-only call with the empty field name yields a width of
                        // ColumnHeaderFont size times hSet.length, positioned at the running left.
                        cellRect = this.PrintColumnData("", hSet.caption, this.ColumnHeaderFont,
                                                this.ColumnHeaderBrush, left, hSet.length, false, true);

                        // A text column right after a numeric one is moved 5 units right, so
                        // left-aligned text does not touch right-aligned numbers; only this
                        // field's stored X moves, not the running left.
                        if (prevAlignRight && !alignRight)
                            cellRect.X += 5;
                        // The first registration wins, so in a later print job only the widths
                        // below are updated, not the X positions.
                        if (!this.collFieldLocation.ContainsKey(hSet.fieldName.ToUpper()))
                            this.collFieldLocation.Add(hSet.fieldName.ToUpper(), cellRect);
                        prevAlignRight = alignRight;
                        stackFields.Add(hSet.fieldName.ToUpper());
                        ++stackIndex;
                        // Stacked fields share one column, so they all get the widest caption
                        // width among them.
                        maxWidth = System.Math.Max(cellRect.Width, maxWidth);
                        if (stackIndex >= this.objReport.collHeadSet.Count)
                            break;
                        hSet = (clsPridalinReportSetting) this.objReport.collHeadSet[stackIndex];
                    }

                    //fix the width of all columns same to max width 
                    foreach (string fieldName in stackFields)
                    {
                        // Rectangle is a value type, so the copy must be written back for the
                        // width change to stay in the table.
                        Rectangle rectangle1 = (Rectangle)this.collFieldLocation[fieldName];
                        rectangle1.Width = maxWidth;
                        this.collFieldLocation[fieldName] = rectangle1;
                    }
                }
                hSet = (clsPridalinReportSetting)this.objReport.collHeadSet[settingIndex];
                while (settingIndex < this.objReport.collHeadSet.Count && (columnPosition == hSet.ColumnPosition))
                {
                    bool alignRight = false;
                    Type type = this.objReport.tb.Columns[hSet.fieldName].DataType;
                    DataBaseType dataBaseType = Common.ReturnDBType(type.ToString());
                    if (dataBaseType == DataBaseType.dbFloat || dataBaseType == DataBaseType.dbNumber)
                        alignRight = true;
                    // Drawn through the field name, so the caption lands exactly where the
                    // column's data cells will go.
                    cellRect = this.PrintColumnData(hSet.fieldName, hSet.caption, this.ColumnHeaderFont, this.ColumnHeaderBrush,
                                                left, hSet.length, alignRight, false);
                    ++settingIndex;
                    if (settingIndex >= this.objReport.collHeadSet.Count)
                        break;
                    hSet = (clsPridalinReportSetting)this.objReport.collHeadSet[settingIndex];
                    stackRect.Height = stackRect.Height + cellRect.Height;
                    this.top = this.top + cellRect.Height;
                }
                this.top = rowTop;
                ++columnPosition;
                // Ends once the position counter reaches the number of settings.
                if (columnPosition >= this.objReport.collHeadSet.Count)
                    break;
                // cellRect carries the stored width of the column just drawn, so the next column
                // starts at its right edge.
                left = left + cellRect.Width;
                rowRect.Height = System.Math.Max(stackRect.Height, rowRect.Height);
                stackRect = Rectangle.Empty;
            }
            // Moves below the caption row and draws the lower rule, leaving top 1 unit under it
            // for the first row.
            this.top = this.top + rowRect.Height;
            ++this.top;
            this.graphics.DrawLine(new Pen(Color.Black), new Point(this.MarginBound.Left, this.top), new Point(this.MarginBound.Right, this.top));
            ++this.top;
          
        }

        /// <summary>
        /// Prints the accumulated totals for one group level under each column marked showTotal,
        /// with a "Total" label at the left margin and a rule below, then asks the base class to
        /// reset that level's totals. An empty groupField prints nothing.
        /// </summary>
        public override void PrintGroupTotalRow(string groupField)
        {
            int left = this.MarginBound.Left;
            System.Drawing.Font gf = this.GroupFont;
            float fontHeight = gf.GetHeight(graphics);
            Rectangle rectangle = new Rectangle(this.MarginBound.Left, this.top, 0, (int)fontHeight);
            Rectangle rowRect = new Rectangle(0, 0, 0, 0);
            Rectangle stackRect = new Rectangle(0, 0, 0, 0);
            int rowTop = this.top;
            // The column walk follows the same position-and-stack order as the data rows, so each
            // total lands in its column.
            if (Common.MyLen(groupField) > 0)
            {
                bool hasTotal = false;
                int settingIndex = 0;
                int columnPosition = 0;
                while (settingIndex < this.objReport.collHeadSet.Count)
                {
                    for (clsPridalinReportSetting hSet = (clsPridalinReportSetting)this.objReport.collHeadSet[settingIndex]; settingIndex < this.objReport.collHeadSet.Count && (columnPosition == hSet.ColumnPosition); hSet = (clsPridalinReportSetting)this.objReport.collHeadSet[settingIndex])
                    {
                        if (hSet.showTotal)
                        {
                            hasTotal = true;
                            // collSum is looked up by fieldName in its given case, unlike
                            // collFieldLocation, which uses upper case.
                            clsTotal objTotal = (clsTotal)this.collSum[hSet.fieldName];
                            double val = 0.0;

                            // The level is found by matching groupField against GroupField1 to 4
                            // in order, so if the same field name is used at two levels, level 1's
                            // total is taken. A name matching no level prints 0.
                            if (groupField == this.objReport.GroupField1)
                                val = Common.MyCDbl(objTotal.group1Total);
                            else if (groupField == this.objReport.GroupField2)
                                val = Common.MyCDbl(objTotal.group2Total);
                            else if (groupField == this.objReport.GroupField3)
                                val = Common.MyCDbl(objTotal.group3Total);
                            else if (groupField == this.objReport.GroupField4)
                                val = Common.MyCDbl(objTotal.group4Total);

                            Type type = this.objReport.tb.Columns[hSet.fieldName].DataType;
                            DataBaseType dataBaseType = Common.ReturnDBType(type.ToString());
                            string str = "0";
                            if (dataBaseType == DataBaseType.dbFloat)
                            {
                                str = Common.myformat(val, hSet.ShowDrCr, true, 10, 2);
                            }
                            else
                            {
                                str = Common.MyCStr(val);
                            }
                            // Totals are right-aligned in the field's stored column, whatever left
                            // and length say.
                            rectangle = this.PrintColumnData(hSet.fieldName, str, gf, GroupBrush, 0, 0, true, false);
                            stackRect.Height += rectangle.Height;
                            this.top += rectangle.Height;
                        }
                        ++settingIndex;
                        if (settingIndex >= this.objReport.collHeadSet.Count)
                            break;
                    }
                    ++columnPosition;
                    rowRect.Height = System.Math.Max(rowRect.Height, stackRect.Height);
                    stackRect = Rectangle.Empty;
                    this.top = rowTop;
                }
                // With an 8-point GroupFont, the label box is 8 × 5 = 40 units wide.
                if (hasTotal)
                    this.PrintColumnData("", "Total", gf, GroupBrush, left, 5, false, false);
                this.top = this.top + (rowRect.Height + 1);

                if (hasTotal)
                    this.graphics.DrawLine(new Pen(GroupBrush), new PointF(this.MarginBound.Left, this.top), new PointF(this.MarginBound.Right, this.top));
                ++this.top;
                // Clearing happens after printing, so the next group of this level starts from
                // zero.
                this.ResetGroupTotal(groupField);
            }
        }

        /// <summary>
        /// Prints each showTotal column's grand total at its stored location with a "Grand Total"
        /// label at the left margin, then draws the footer lines.
        /// </summary>
        public override void PrintReportTotal()
        {
            bool hasTotal = false;
            // Starting at index 1 means the first setting never gets a grand total here.
            int settingIndex = 1;
            int columnPosition = 0;
            int rowTop = this.top;
            Rectangle rowRect = new Rectangle(0, 0, 0, 0);
            Rectangle stackRect = new Rectangle(0, 0, 0, 0);
            while (settingIndex < this.objReport.collHeadSet.Count)
            {
                Rectangle cellRect = new Rectangle(0, 0, 0, 0);
                clsPridalinReportSetting hSet = (clsPridalinReportSetting)this.objReport.collHeadSet[settingIndex];
                
                while (hSet.ColumnPosition == columnPosition)
                {
                    if (hSet.showTotal)
                    {
                        clsTotal objTotal = (clsTotal)this.collSum[hSet.fieldName];
                        double grandTotal = Common.MyCDbl(objTotal.grandTotal);
                        Type type = this.objReport.tb.Columns[hSet.fieldName].DataType;
                        DataBaseType dataBaseType = Common.ReturnDBType(type.ToString());
                        string str = "0";
                        if (dataBaseType == DataBaseType.dbFloat)
                        {
                            str = Common.myformat(grandTotal, hSet.ShowDrCr, true, 10, 2);
                        }
                        else
                        {
                            str = Common.MyCStr(grandTotal);
                        }
                        hasTotal = true;
                        // The 100 and hSet.length are overridden, because a named field takes its
                        // place from collFieldLocation.
                        cellRect = this.PrintColumnData(hSet.fieldName, str, this.GrandTotalFont, this.GrandTotalBrush, 100, hSet.length, true, false);
                        stackRect.Height += cellRect.Height;
                    }
                    ++settingIndex;
                    if (settingIndex >= this.objReport.collHeadSet.Count)
                        break;
                    this.top += cellRect.Height;
                    hSet = (clsPridalinReportSetting)this.objReport.collHeadSet[settingIndex];
                }
                rowRect.Height = System.Math.Max(rowRect.Height, stackRect.Height);
                stackRect = Rectangle.Empty;
                ++columnPosition;
                this.top = rowTop;
            }
            // With a 10-character length and an 8-point GrandTotalFont, the label box is 80 units
            // wide.
            if (hasTotal)
                this.PrintColumnData("", "Grand Total", this.GrandTotalFont, this.GrandTotalBrush,this.MarginBound.Left, 10, false, false);
            this.top = this.top + (rowRect.Height + 5);
            // The footer follows the grand total, 5 units below the tallest total stack.
            this.PrintFooter();
        }

        /// <summary>
        /// Draws a positioned layout: headerFooter[0] holds clsHeaderFooter items grouped into
        /// lines by LineNumber and placed along each line by Column. It measures once, throws "New
        /// Page" if the layout would pass the bottom margin, and only then draws, so a layout is
        /// never split across pages.
        /// </summary>
        public void PrintHeaderFooter(ArrayList headerFooter, int row, int left, System.Drawing.Font fnt)
        {
            int startTop = this.top;
            // Only the first element is used; it is the list of items itself.
            ArrayList arrHeaderFooter = (ArrayList)headerFooter[0];
            bool printDummy = true;
            // Pass 1 measures and restores top; pass 2 draws at the same top and leaves it below
            // the last line.
            for (int pass = 1; pass <= 2; ++pass)
            {
                int itemIndex = 0;
                Rectangle rectangle = new Rectangle(0, this.top, 0, 0);
                while (itemIndex < arrHeaderFooter.Count)
                {
                    clsHeaderFooter hf = (clsHeaderFooter)arrHeaderFooter[itemIndex];
                    int lineNumber = hf.LineNumber;
                    string str = "";
                    bool alignRight = false;
                    int width = hf.Length;
                    int lineHeight = 0;
                    int x = left;
                    int column = 0;
                    // Consecutive items sharing a LineNumber form one printed line, so items must
                    // be ordered by line; a line number that appears again later starts a new
                    // line.
                    while (itemIndex < arrHeaderFooter.Count && (lineNumber == hf.LineNumber))
                    {
                        ++column;
                        str = hf.Value;
                        // Width is the font size times the item's Length.
                        if (column == hf.Column)
                        {
                            width = (int)fnt.Size * hf.Length;
                        }
                        else
                        {
                            // Skipped columns are stepped over using the current item's width. For
                            // example, with an 8-point font, an item at Column 1 with Length 10
                            // takes x to left+80; a following item at Column 3 with Length 5 skips
                            // column 2 by 40 units and is drawn at left+120, 40 wide.
                            while (column < hf.Column)
                            {
                                width = (int)fnt.Size * hf.Length;
                                x += width;
                                ++column;
                            }
                        }
                        SizeF tmpsz = new SizeF(width, 0.0f);
                        // A Field item's Value names a DataTable column; the printed text is that
                        // column's value in the given row.
                        if (hf.ValueType == PridalinValueType.Field)
                        {
                            str = Common.MyCStr(this.objReport.tb.Rows[row][str]);
                            Type type = this.objReport.tb.Columns[hf.Value].DataType;
                            DataBaseType dataBaseType = Common.ReturnDBType(type.ToString());
                            if (dataBaseType == DataBaseType.dbFloat || dataBaseType == DataBaseType.dbNumber)
                            {
                                str = Common.myformat(str);
                                // alignRight is declared per line and never reset, so once a
                                // numeric field appears, the remaining items on that line are
                                // right-aligned as well.
                                alignRight = true;
                            }
                        }
                        rectangle = this.PrintColumnData("", str, fnt, this.GroupHeaderBrush, tmpsz, x, width, alignRight, printDummy);
                        lineHeight = System.Math.Max(rectangle.Height, lineHeight);
                        ++itemIndex;
                        if (itemIndex >= arrHeaderFooter.Count)
                            break;
                        x += width;
                        hf = (clsHeaderFooter)arrHeaderFooter[itemIndex];
                    }
                    // Each line advances by its tallest item plus 1.
                    this.top = this.top + (lineHeight + 1);
                }
                // Checked after the measuring pass, before anything of this layout has been drawn.
                if (this.top > this.MarginBound.Bottom)
                    throw new Exception("New Page");
                // Only after measuring is top restored, so the drawing pass starts where the
                // measuring began.
                if (printDummy)
                    this.top = startTop;
                printDummy = false;
            }
        }

        /// <summary>
        /// Draws a layout-based group header from the row at rowNum, followed by a rule at the
        /// resulting top.
        /// </summary>
        public void PrintGroupHeader(ArrayList groupHeader)
        {
            if (groupHeader == null)
                return;
            this.PrintHeaderFooter(groupHeader, this.rowNum, this.MarginBound.Left, this.GroupHeaderFont);
            // The rule is drawn at top without moving it, so the next output starts on the rule's
            // line.
            this.graphics.DrawLine(new Pen(this.GroupHeaderBrush), new PointF(this.MarginBound.Left, this.top), new PointF(this.MarginBound.Right, this.top));
        }

        /// <summary>
        /// Draws a layout-based group footer, indented from the left margin and filled from
        /// prevRowNum, the last row of the group that just ended.
        /// </summary>
        public override void PrintGroupFooter(ArrayList groupFooter)
        {
            if (groupFooter == null)
                return;
            // The indent is six times the footer font size; with an 8-point font that is 48 units
            // to the right of the left margin.
            int left = (int)(this.MarginBound.Left + this.GroupFooterFont.Size * 6.0f);
            // prevRowNum is used because rowNum has already moved to the first row of the next
            // group when footers are printed.
            this.PrintHeaderFooter(groupFooter, this.prevRowNum, left, this.GroupFooterFont);
        }
    }
}
