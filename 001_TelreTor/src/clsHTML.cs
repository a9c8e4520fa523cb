/*
 * Renders a report's DataTable as one HTML page held in a StringBuilder. Print writes the styled
 * document shell, the company and caption rows and the report header, then hands a row range to
 * PrintData and ends with the footer. PrintData walks the table with the inherited rowNum cursor.
 * It opens group headers where group values change, merges runs of equal values in merge columns
 * through row spans, passes totalled columns to SumValue, and closes groups with total rows and
 * footer layouts. Every cell goes through the last PrintColumnData overload, which sizes, escapes
 * and wraps it. All output is appended to the inherited Data builder, which Print replaces with a
 * new one on each call.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using TelreTor.Properties;

namespace TelreTor
{
    /// <summary>
    /// Works on inherited members: objReport supplies the table, column settings and group
    /// definitions, and Data receives the markup. rowNum and prevRowNum are row cursors shared by
    /// all the printing methods. collSum maps field names to the clsTotal objects that the total
    /// rows read.
    /// </summary>
    public class clsHTML:clsPridalinPrint
    {
        public clsHTML(clsPridalinReport report)
            :base(report)
        {

        }

        /// <summary>
        /// Writes one heading row with a bold cell for each column setting of positive length. The
        /// cell width comes from the setting's length through the pixel conversion in
        /// PrintColumnData, so length 10 gives width 640.
        /// </summary>
        public void PrintColumnHeader()
        {
            BeginRow();
            string align = "";

            foreach (clsPridalinReportSetting header in objReport.collHeadSet)
            {
                align = "";

                if (header.length > 0)
                {
                    // Columns that carry totals get right-aligned headings, which line up with the
                    // right-aligned total cells below them.
                    if (header.showTotal)
                    {
                        align = "right";
                    }

                    PrintColumnData(header.caption, header.length, 0, align,true, "heading");
                }
            }

            EndRow();
        }

        /// <summary>
        /// Builds the whole page for table rows StartPos through Enpos and returns the builder held
        /// in Data, not a copy. Later appends by this instance therefore land in the returned
        /// object too.
        /// </summary>
        public StringBuilder Print(int StartPos, int Enpos,bool isComapnyInfo)
        {
            int size;
            string strCss;
            // The initial capacity is only an estimate of about ten characters per cell: 6 columns
            // and 500 rows reserve 30000 characters. An empty table gives 0, which StringBuilder
            // accepts and grows from.
            size = objReport.collHeadSet.Count * objReport.tb.Rows.Count * 10;
            Data = new StringBuilder(size);

            Data.Append("<html>");
            Data.Append("<head>");
            strCss = "";
            strCss = Resources.cssReport1;
            Data.Append("<style type='text/css'>");
            Data.Append("<!--");
            Data.Append(strCss);
            Data.Append("-->");
            Data.Append("</style>");
            Data.Append("</head>");
            Data.Append("<body>");
            BeginTable();

            clsTuning objTuning = new TelreTor.clsTuning();
            // GetCompanyInfo is called only when the flag is set. Otherwise the static
            // clsCompanyInfo fields are printed with whatever they already hold.
            if (isComapnyInfo)
            {
                objTuning.GetCompanyInfo();
            }
            string compName = clsCompanyInfo.companyName;
            string compAdd1 = clsCompanyInfo.companyAddress1;
            string compAdd2 = clsCompanyInfo.companyAddress2;
            string compAdd3 = clsCompanyInfo.companyAddress3;
            // Every full-width row spans one cell per column setting, including settings of length
            // 0, which get no detail cell.
            string colSpan = Common.MyCStr(objReport.collHeadSet.Count);
            Data.Append("<tr>");
            Data.Append("<td align=center colSpan=" + colSpan + " class=CompName><h2>" + compName + "</h2></td>");
            Data.Append("</tr>");
            Data.Append("<tr>");
            Data.Append("<td align=center colSpan=" + colSpan + " class=address>" + compAdd1 + "</td>");
            Data.Append("</tr>");
            Data.Append("<tr>");
            Data.Append("<td align=center colSpan=" + colSpan + " class=address>" + compAdd2 + "</td>");
            Data.Append("</tr>");
            Data.Append("<tr>");
            Data.Append("<td align=center colSpan=" + colSpan + " class=address>" + compAdd3 + "</td>");
            Data.Append("</tr>");

            // The caption row and the report header are written inside this row's cell, ahead of
            // the detail block.
            BeginRow();
            Data.Append("<td>");
            Data.Append("<tr>");
            Data.Append("<td align=center colSpan=" + colSpan + " ><h4>" + objReport.Caption + "</h4></td>");            
            Data.Append("</tr>");
            PrintHeader();//Header information
            Data.Append("</td>");
            EndRow();

            //Begin Table data
            BeginRow();
            // PrintData emits the column heading row and every detail, group and total row for the
            // requested range.
            Data.Append("<td>");
            PrintData(StartPos, Enpos);
            Data.Append("</td>");
            EndRow();

            BeginRow();
            // The footer comes after the detail rows and after any grand total of this range.
            Data.Append("<td>");
            //Footer
            PrintFooter();
            Data.Append("</td>");
            EndRow();
            
            EndTable();
            Data.Append("</body>");
            Data.Append("</html>");

            return Data;
        }

        void BeginRow()
        {
            Data.Append("<tr>");
        }
        void EndRow()
        {
            Data.Append("</tr>");
        }
        void BeginTable()
        {
            BeginTable(0, Color.Silver);
        }
        /// <summary>
        /// Every table, outer or nested, is full-width with one pixel of cell spacing and no
        /// padding. A border attribute is added only for a positive border.
        /// </summary>
        void BeginTable(int border, Color bgcolor)
        {
            string tdDimension = "";
            if (border > 0)
            {
                tdDimension = " border=" + Convert.ToString(border);
            }

            Data.Append("<table " + tdDimension + " width='100%' cellspacing=1 cellpadding=0>");
        }
        void EndTable()
        {
            Data.Append("</table>");
        }
        /// <summary>
        /// Renders objReport.collHeader into a nested table inside one cell that spans all columns.
        /// Each entry becomes a row: an ArrayList entry is a positioned label and value layout, and
        /// a string entry is a single centred bold line.
        /// </summary>
        public void PrintHeader()
        {
            int colSpan = 0;

            // The span for plain string lines comes from the first layout entry: its second
            // element is a Hashtable, and its entry count is used, so 4 entries make string lines
            // span 4 cells. With no layout entry the span stays 0 and no colspan is written.
            foreach (object objData in objReport.collHeader)
            {
                if (objData is ArrayList)
                {
                    Hashtable colValue = (Hashtable)(((ArrayList)objData)[1]);
                    colSpan = colValue.Count;
                    break;
                }
            }

            BeginRow();
            Data.Append("<td colspan=" + Common.MyCStr(objReport.collHeadSet.Count) + ">");
            BeginTable();
            // An entry that is neither an ArrayList nor a string leaves an empty row.
            foreach (object objData in objReport.collHeader)
            {
                BeginRow();
                if (objData is ArrayList)
                {
                    PrintHeaderFooter((ArrayList)objData, -1,"HeaderCol","HeaderValue");
                }
                else if (objData is string)
                {
                    string strVal = Common.MyCStr(objData);
                    // Size 100 with unit % gives width='100%', bypassing the pixel conversion.
                    PrintColumnData(strVal, 100, "%", colSpan, "center", true, "HeaderValue");
                }
                EndRow();
            }

            EndTable();
            Data.Append("</td>");
            EndRow();
        }

        /// <summary>
        /// The short overloads fill in defaults and funnel into the eight-argument version. Size 0
        /// means no width, colSpan or rowSpan 0 means no span, and an empty align or class means no
        /// attribute. The unit defaults to px, so any positive size is converted from characters to
        /// pixels.
        /// </summary>
        void PrintColumnData(string data,string cssClass)
        {
            PrintColumnData(data, 0, cssClass);
        }

        void PrintColumnData(string data, int size, string cssClass)
        {
            PrintColumnData(data, size, 0, cssClass);
        }

        void PrintColumnData(string data,bool bold, string cssClass)
        {
            PrintColumnData(data, 0, 0, "", bold,cssClass);
        }

        void PrintColumnData(string data, string align, string cssClass)
        {
            PrintColumnData(data, 0, 0, align, cssClass);
        }

        void PrintColumnData(string data, string align, bool bold, string cssClass)
        {
            PrintColumnData(data, 0, 0, align, bold, cssClass);
        }


        void PrintColumnData(string data, int size, int colSpan, string cssClass)
        {
            PrintColumnData(data, size, colSpan, "", cssClass);
        }

        void PrintColumnData(string data, int size, int colSpan, string align, string cssClass)
        {
            PrintColumnData(data, size, "px", 0, colSpan, align, false, cssClass);
        }

        public void PrintColumnData(string data, int size, int colSpan, string align, bool bold, string cssClass)
        {
            PrintColumnData(data, size, "px", 0, colSpan, align, bold, cssClass);
        }

        public void PrintColumnData(string data, int size,string sizeIn, int colSpan, string align, bool bold, string cssClass)
        {
            PrintColumnData(data, size, sizeIn, 0, colSpan, align, bold, cssClass);
        }

        /// <summary>
        /// Writes one td: it works out an optional width, HTML-escapes and tidies the text, then
        /// adds span, alignment, bold and class attributes.
        /// </summary>
        public void PrintColumnData(string data, int size, string sizeIn, int rowSpan, int colSpan, string align, bool bold, string cssClass)
        {
            string width = "";
            int pixsize;
            FontStyle fs;
            Font f;

            if (size > 0)
            {
                // The raw size is kept unchanged for any unit other than px, such as %.
                pixsize = size;

                //convert character size to pixel size
                if (sizeIn.IndexOf("px") >= 0)
                {
                    fs = FontStyle.Regular;

                    if(bold)
                    {
                        fs = FontStyle.Bold;
                    }
                    f = new Font("Arial", 8, fs);
                   
                    // The font is created at 8 points, so Size is 8 whatever the style, giving 64
                    // pixels per character: size 5 gives 320, bold or not. The font is disposed at
                    // once because only its Size is read.
                    pixsize = (int)(f.Size * size*8);
                    f.Dispose();
                    // Clearing the unit leaves a bare number, which HTML reads as pixels.
                    sizeIn = "";
                   
                }
                // For % the unit stays appended, so size 10 gives width='10%'.
                width = " width='" + Common.MyCStr(pixsize) + sizeIn + "' ";
            }

            // & must be replaced first; doing it after the others would turn the &lt; and &gt;
            // just produced into &amp;lt; and &amp;gt;.
            data = data.Replace("&", "&amp;");
            data = data.Replace("<", "&lt;");
            data = data.Replace(">", "&gt;");
            data = data.Replace("'", "&prime;");

            // Each pass halves a run of commas, rounding up: 5 commas become 3, then 2, then 1.
            // Four passes reduce any run of up to 16 commas to a single one.
            data = data.Replace(",,", ",");
            data = data.Replace(",,", ",");
            data = data.Replace(",,", ",");
            data = data.Replace(",,", ",");

            // The same halving applies to comma-space-comma, so ", , ," ends as ",".
            data = data.Replace(", ,", ",");
            data = data.Replace(", ,", ",");
            data = data.Replace(", ,", ",");
            data = data.Replace(", ,", ",");
            // Only Environment.NewLine becomes a line break; a lone line feed that differs from it
            // is left unchanged.
            data = data.Replace(Environment.NewLine, "<br/>");

            // An empty result becomes a non-breaking space so the cell has content. A single
            // space, as the total rows pass, is kept as is.
            if (Common.MyLen(data) == 0)
            {
                data = "&nbsp;";
            }

            string colspanStr = "";
            if (colSpan > 0)
            {
                colspanStr = " colspan=" + colSpan;
            }

            // A row span replaces the column span rather than adding to it, so a cell never
            // carries both; merged detail cells pass colSpan 0 anyway.
            if (rowSpan > 0)
            {
                colspanStr = " rowSpan=" + rowSpan + " VAlign='middle'";
            }


            string alignstr = "";
            if (Common.MyLen(align) > 0)
            {
                alignstr = " align=" + align;
            }

            // Bold is applied after escaping, so the b tags themselves are not escaped.
            if (bold)
            {
                data = "<b>" + data + "</b>";
            }

            string _cssClass="";
            if (Common.MyLen(cssClass) > 0)
            {
                _cssClass = " class=" + cssClass;
            }
            Data.Append("<td " + width + " " + alignstr + " "
                                 + colspanStr + " " + _cssClass + ">" + data + "</td>");
            

        }
        
        /// <summary>
        /// Writes detail for table rows startPos through EndPos, but the walk always begins at row
        /// 0. Rows before startPos are read, passed to SumValue and used for group tracking without
        /// producing markup, so totals on a later page include earlier rows. Every path shown
        /// returns true.
        /// </summary>
        public bool PrintData(int startPos,int EndPos)
        {
            // setSumColl runs before the first SumValue call. The heading row follows and is
            // written even when startPos skips the first rows.
            setSumColl();
            PrintColumnHeader();
            string prevGroup1 = "";
            string prevGroup2 = "";
            string prevGroup3 = "";
            string prevGroup4 = "";
  
            // GetMergedValue walks the whole table with rowNum and leaves it at 0, which is why
            // the loop below starts at row 0.
            Hashtable htMergedValue = GetMergedValue();
            int prevRow = -1;
            bool printRecord = false;
            bool reportTotal = false;

            // Each outer pass handles one group run; the inner loop advances rowNum through it.
            while (rowNum  <= EndPos)
            {
                if (rowNum < startPos)
                {
                    printRecord = false;
                }
                else
                {
                    printRecord = true;
                }

                if (printRecord)
                {
                    // Each run starts with a blank full-width spacer row, then headers for the
                    // group levels that differ from the previous run's values. On the first pass
                    // those values are empty, so the outermost configured level with a non-empty
                    // value opens, together with every deeper level.
                    BeginRow();
                    Data.Append("<td colSpan='" + Common.MyCStr(objReport.collHeadSet.Count) + "'>&nbsp;</td>");
                    EndRow();
                    //print group header here
                    PrintGroupHeader(prevGroup1, prevGroup2, prevGroup3, prevGroup4);
                }
                // The current row's group values are captured here. GroupCondition is tested
                // against them to drive the inner loop, and after the run they serve as the
                // previous values for the footer and the next header.
                if (Common.MyLen(objReport.GroupField1) > 0)
                {
                    prevGroup1 = objReport.tb.Rows[rowNum][objReport.GroupField1].ToString();
                }
                if (Common.MyLen(objReport.GroupField2) > 0)
                {
                    prevGroup2 = objReport.tb.Rows[rowNum][objReport.GroupField2].ToString();
                }
                if (Common.MyLen(objReport.GroupField3) > 0)
                {
                    prevGroup3 = objReport.tb.Rows[rowNum][objReport.GroupField3].ToString();
                }
                if (Common.MyLen(objReport.GroupField4) > 0)
                {
                    prevGroup4 = objReport.tb.Rows[rowNum][objReport.GroupField4].ToString();
                }
                //Till group is changed
                while (GroupCondition(prevGroup1, prevGroup2, prevGroup3, prevGroup4))
                {
                    // prevRowNum keeps the last row handled in the run;
                    // PrintGroupFooter(ArrayList, bool) reads Field items from it after rowNum has
                    // moved on.
                    prevRowNum = rowNum;
                    // This is recomputed per row because rowNum advances within the run and may
                    // cross startPos in the middle of a group.
                    if (rowNum < startPos)
                    {
                        printRecord = false;
                    }
                    else
                    {
                        printRecord = true;
                    }

                    if (printRecord)
                    {
                        BeginRow();
                    }
                    Hashtable htColSpan=null;

                    // This is set only when the last table row is processed, so only the range
                    // that reaches the table's end gets the grand total.
                    if (rowNum == objReport.tb.Rows.Count - 1)
                    {
                        reportTotal = true;
                    }
                    DataRow row = objReport.tb.Rows[rowNum];
                    // Only rows that start a merge run have an entry. Later rows of a run find
                    // none and emit nothing for their merge columns.
                    if (htMergedValue.ContainsKey(rowNum))
                    {
                        htColSpan = (Hashtable)htMergedValue[rowNum];
                    }

                    for (int j = 0; j < objReport.collHeadSet.Count; j++)
                    {
                        clsPridalinReportSetting hrs = (clsPridalinReportSetting)objReport.collHeadSet[j];
                        if (!(hrs.length > 0))
                        {
                            continue;   // as the column header: a column of no length is not shown
                        }
                        string align = "";
                        string strVal = Common.MyCStr(row[hrs.fieldName]);
                        align = "";

                        // The column's DataType decides the formatting: floats and numbers are
                        // right-aligned, and dates are rewritten with Common.GetPrintDate.
                        Type columnType = objReport.tb.Columns[hrs.fieldName].DataType;
                                DataBaseType dbType = Common.ReturnDBType(columnType.ToString());
                                if ((dbType == DataBaseType.dbFloat) || (dbType == DataBaseType.dbNumber))
                                {
                                    if (dbType == DataBaseType.dbFloat)
                                    {
                                        // HideZero applies only to float columns; a zero in a
                                        // number column still prints.
                                        if ((hrs.HideZero) && (Common.MyCDbl(strVal) == 0))
                                        {
                                            strVal = "";
                                        }
                                        else
                                        {
                                            strVal = Common.MyCStr(strVal);
                                        }
                                    }

                                    align = "right";
                                }
                                else if (dbType == DataBaseType.dbDate)
                                {
                                    strVal = Common.GetPrintDate(Common.MyCDate(strVal));
                                }

                        clsMerge mergeValue = null;
                        bool recordNotFoundInMergedColl=true;
                        // This branch is reached only on the first row of a merge run, for merge
                        // columns, so their value is summed once for the whole run rather than
                        // once per row.
                        if (htColSpan!=null && htColSpan.ContainsKey(hrs.fieldName))
                        {
                            mergeValue = (clsMerge)htColSpan[hrs.fieldName];
                            if (mergeValue != null)
                            {
                                recordNotFoundInMergedColl = false;
                                if (hrs.showTotal)
                                {
                                    SumValue(hrs.fieldName);
                                }
                                prevRow = mergeValue.EndingRow;
                                if (printRecord)
                                {
                                    // The cell spans RowSpan + 1 rows because RowSpan counts only
                                    // the rows after the first: a run of 3 equal rows has RowSpan
                                    // 2 and gets rowSpan=3. The width is MyLen of the text through
                                    // the pixel conversion.
                                    PrintColumnData(strVal, Common.MyLen(strVal), "px", mergeValue.RowSpan + 1, 0, align, false, "detail");
                                }
                            }
                        }

                        // Non-merge columns print on every row. Merge columns on later rows of a
                        // run fall through both branches: they emit nothing, leaving room for the
                        // spanning cell above, and add nothing to totals.
                        if (recordNotFoundInMergedColl && !hrs.MergeColumn)
                        {
                            if (hrs.showTotal)
                            {
                                SumValue(hrs.fieldName);
                            }
                            if (printRecord)
                            {
                                PrintColumnData(strVal, align, "detail");
                            }
                        }
                        
                    }
                    if (printRecord)
                    {
                        EndRow();
                    }
                    // rowNum advances before the checks, so on exit it points past the run: at a
                    // group change, at EndPos + 1 or at Rows.Count.
                    rowNum++;
                    if (rowNum > EndPos)
                    {
                        break;
                    }
                    if (rowNum >= objReport.tb.Rows.Count)
                    {
                        break;
                    }
                }//end while group condition

                // At the table's end rowNum is stepped back to the last row so PrintGroupFooter
                // can read a valid row, then restored before the loop is left.
                if (rowNum >= objReport.tb.Rows.Count)
                {
                    rowNum--;
                    if (rowNum >= 0)
                    {
                        // An empty previous level-1 value makes the level-1 comparison differ
                        // whenever GroupField1 is set and the last row's value is non-empty. Every
                        // configured level is then closed with its total row and footer.
                        PrintGroupFooter("", prevGroup2, prevGroup3, prevGroup4, printRecord);
                    }
                    rowNum++;
                    break;
                }
                else
                {
                   // When the run stopped at EndPos rather than at a group change, the row after
                   // EndPos is compared. A footer is written only if its group values differ, and
                   // the outer loop then stops.
                   PrintGroupFooter(prevGroup1, prevGroup2, prevGroup3, prevGroup4, printRecord);
                }

            }//end While
            // The grand total follows the last group footer.
            if (reportTotal)
            {
                    PrintReportTotal();
            }
            return true;
        }

        /// <summary>
        /// When the static isGrandTotal flag is set, writes one bold row labelled Grand Total, with
        /// each totalled column's grandTotal from collSum.
        /// </summary>
        public override void PrintReportTotal()
        {
            if (clsPridalinReportSetting.isGrandTotal)
            {
                BeginRow();
                PrintColumnData("Grand Total", true, "GrandTotal");

                // Starting at 1 lets the label take the first column's place, so the first
                // column's own total is never shown.
                for (int j = 1; j < objReport.collHeadSet.Count; j++)
                {
                    clsPridalinReportSetting hrs = (clsPridalinReportSetting)objReport.collHeadSet[j];

                    // Columns without totals get a single-space cell, and here settings of length
                    // 0 get one too.
                    if (hrs.showTotal && (hrs.length > 0))
                    {
                        clsTotal objTotal = ((clsTotal)(collSum[hrs.fieldName]));
                        double dval = Common.MyCDbl(objTotal.grandTotal);
                        string strVal = Common.MyCStr(dval);
                        PrintColumnData(strVal, "right", true, "GrandTotal");
                    }
                    else
                    {
                        PrintColumnData(" ", "GrandTotal");
                    }
                }
                EndRow();
            }
        }
        /// <summary>
        /// Renders objReport.collFooter into a nested full-width table in the same way PrintHeader
        /// renders the header.
        /// </summary>
        public void PrintFooter()
        {
            int colSpan = 0;

            // The span for plain lines is taken from the first layout entry of collHeader, not of
            // collFooter.
            foreach (object objData in objReport.collHeader)
            {
                if (objData is ArrayList)
                {
                    Hashtable colValue = (Hashtable)(((ArrayList)objData)[1]);
                    colSpan = colValue.Count;
                    break;
                }
            }

            BeginRow();
            Data.Append("<td colspan=" + Common.MyCStr(objReport.collHeadSet.Count) + ">");
            BeginTable();
            foreach (object objData in objReport.collFooter)
            {
                    BeginRow();
                    if (objData is ArrayList)

                    {
                        PrintHeaderFooter((ArrayList)objData, -1, "FooterCol", "FooterValue");
                    }
                    else
                    {
                        // Any entry that is not an ArrayList is converted to text and printed as a
                        // centred bold line.
                        string strVal = Common.MyCStr(objData);
                        PrintColumnData(strVal, 100, "%", colSpan, "center", true, "FooterValue");
                    }
                EndRow();
            }
            EndTable();
            Data.Append("</td>");
            EndRow();
        }

        /// <summary>
        /// Lays out the clsHeaderFooter items in headerFooter[0]. Consecutive items that share a
        /// LineNumber form one table row, and each item is placed at its Column, counted from 1, by
        /// padding with empty cells. Field items take their text from table row row, column
        /// hf.Value; other items print Value as is.
        /// </summary>
        public void PrintHeaderFooter(ArrayList headerFooter, int row,string classColumn,string classValue)
        {
            int ctr = 0;
            // Only element 0 is read here; element 1 is the Hashtable whose count PrintHeader and
            // PrintFooter use as a span.
            ArrayList arrHeaderFooter = (ArrayList)headerFooter[0];

            while (ctr < arrHeaderFooter.Count)
            {
                BeginRow();
                clsHeaderFooter hf = (clsHeaderFooter)arrHeaderFooter[ctr];
                int curLineNumber = hf.LineNumber;
                string data = "";
                string align = "left";
                int size = hf.Length;

                int count = 0;
                // Consumes consecutive items with the current line number, so the list must be
                // ordered by line; a line number that reappears later starts another row.
                while (ctr < arrHeaderFooter.Count && (curLineNumber == hf.LineNumber))
                {
                    count++;
                    data = hf.Value;
                    // Example with two items on one line at Columns 1 and 4: the first prints at
                    // count 1. For the second, count becomes 2, two empty cells fill positions 2
                    // and 3, and it prints at 4. An item whose Column is below the next position
                    // simply prints there.
                    if (count == hf.Column)
                    {
                        size = hf.Length;
                    }
                    else
                    {
                        while (count < hf.Column)
                        {
                            Data.Append("<td></td>");
                            count++;
                        }
 
                    }
                    // The class alternates on the item's index in the whole list, not within the
                    // row: even indexes get classColumn and odd ones get classValue.
                    string col = classValue;
                    if (ctr % 2 == 0)
                    {
                        col = classColumn;
                    }

                    if (hf.ValueType == PridalinValueType.Field)
                    {
                        // For Field items, Value names a column and is replaced by that column's
                        // value in the given row.
                        data = Common.MyCStr(objReport.tb.Rows[row][data]);

                        Type columnType = objReport.tb.Columns[hf.Value].DataType;
                        DataBaseType dbType = Common.ReturnDBType(columnType.ToString());
                    }

                    // Every item is printed bold. Length goes through the pixel conversion, so 12
                    // gives 768 and 0 gives no width.
                    PrintColumnData(data, size, 0, align,true, col);




                    ctr++;
                    if (ctr >= arrHeaderFooter.Count)
                    {
                        break;
                    }

                    hf = (clsHeaderFooter)arrHeaderFooter[ctr];
                }

                EndRow();

            }

        }

        /// <summary>
        /// Writes a custom group header layout in a full-width cell with its own nested table.
        /// Field items are read from rowNum, the first row of the new group.
        /// </summary>
        public void PrintGroupHeader(ArrayList groupHeader)
        {
            if (groupHeader != null)
            {
                string colspan = Common.MyCStr(objReport.collHeadSet.Count);
                BeginRow();
                Data.Append("<td colspan=" + colspan + ">");
                BeginTable();
                BeginRow();
                PrintHeaderFooter(groupHeader, rowNum,"groupHeaderCol","groupHeaderValue");
                EndRow();
                EndTable();
                Data.Append("</td>");
                EndRow();
            }
        }

        /// <summary>
        /// Group footer counterpart: nothing is written unless isPrintable is true. Field items are
        /// read from prevRowNum, the last row of the group being closed, because rowNum already
        /// points past it.
        /// </summary>
        public void PrintGroupFooter(ArrayList groupFooter,bool isPrintable)
        {
            if (groupFooter != null)
            {
                string colspan = Common.MyCStr(objReport.collHeadSet.Count);
                if (isPrintable)
                {
                    BeginRow();
                    Data.Append("<td colspan=" + colspan + ">");
                    BeginTable();
                    BeginRow();
                    PrintHeaderFooter(groupFooter, prevRowNum, "groupFooterCol", "groupFooterValue");
                    EndRow();
                    EndTable();
                    Data.Append("</td>");
                    EndRow();
                }
            }
        }

        /// <summary>
        /// Emits headers for the group levels that start at the current row. The outermost level
        /// whose value differs from the previous one is found first, then that level and every
        /// deeper configured level get a header. Example with levels Region and City: going from
        /// North/A to North/B prints only City, and going to South/A prints both.
        /// </summary>
        public void PrintGroupHeader(string prevGroup1,string prevGroup2,string prevGroup3,string prevGroup4)
        {
            prevGroup1 = Common.MyCStr(prevGroup1);
            prevGroup2 = Common.MyCStr(prevGroup2);
            prevGroup3 = Common.MyCStr(prevGroup3);
            prevGroup4 = Common.MyCStr(prevGroup4);
            // Reads rowNum, so the caller must leave it on a valid row.
            DataRow row=objReport.tb.Rows[rowNum];
            string strVal = "";

            if ((Common.MyLen(objReport.GroupField1) > 0) && (string.Compare(Common.MyCStr(row[objReport.GroupField1]), prevGroup1) != 0))
            {
                // When a description field is configured it supplies the label text; otherwise the
                // group value itself is shown.
                if (Common.MyLen(objReport.GroupDescriptionField1) == 0)
                {
                    strVal = Common.MyCStr(row[ objReport.GroupField1]);
                }
                else
                {
                    strVal = Common.MyCStr(row[objReport.GroupDescriptionField1]);
                }
                // The changed level is skipped when its label is empty; the deeper levels below
                // are written without that check.
                if (Common.MyLen(strVal) > 0)
                {
                    // A non-empty custom layout replaces the default label row.
                    if (objReport.GroupHeader1 != null && objReport.GroupHeader1.Count>0)
                    {
                        PrintGroupHeader(objReport.GroupHeader1);
                    }
                    else
                    {
                        BeginRow();
                        // The default header is one bold, left-aligned cell spanning all columns,
                        // at width 10%.
                        PrintColumnData(strVal, 10, "%", objReport.collHeadSet.Count, "left", true, "GroupHeaderValue");
                        EndRow();
                    }
                }
                strVal = "";

                if (Common.MyLen(objReport.GroupField2) > 0)
                {
                    if (Common.MyLen(objReport.GroupDescriptionField2) == 0)
                    {
                        strVal = Common.MyCStr(row[objReport.GroupField2]);
                    }
                    else
                    {
                        strVal = Common.MyCStr(row[objReport.GroupDescriptionField2]);
                    }

                    if (objReport.GroupHeader2 != null && objReport.GroupHeader2.Count > 0)
                    {
                        PrintGroupHeader(objReport.GroupHeader2);
                    }
                    else
                    {
                        BeginRow();
                        PrintColumnData(strVal, 10, "%", objReport.collHeadSet.Count, "left", true, "GroupHeaderValue");
                        EndRow();
                    }

                    strVal = "";
                }
                if (Common.MyLen(objReport.GroupField3) > 0)
                {
                    if (Common.MyLen(objReport.GroupDescriptionField3) == 0)
                    {
                        strVal = Common.MyCStr(row[objReport.GroupField3]);
                    }
                    else
                    {
                        strVal = Common.MyCStr(row[objReport.GroupDescriptionField3]);
                    }

                    if (objReport.GroupHeader3 != null && objReport.GroupHeader3.Count > 0)
                    {
                        PrintGroupHeader(objReport.GroupHeader3);
                    }
                    else
                    {
                        BeginRow();
                        PrintColumnData(strVal, 10, "%", objReport.collHeadSet.Count, "left", true, "GroupHeaderValue");
                        EndRow();
                    }
                    strVal = "";
                }
                if (Common.MyLen(objReport.GroupField4) > 0)
                {
                    if (Common.MyLen(objReport.GroupDescriptionField4) == 0)
                    {
                        strVal = Common.MyCStr(row[objReport.GroupField4]);
                    }
                    else
                    {
                        strVal = Common.MyCStr(row[objReport.GroupDescriptionField4]);
                    }
                    if (objReport.GroupHeader4 != null && objReport.GroupHeader4.Count > 0)
                    {
                        PrintGroupHeader(objReport.GroupHeader4);
                    }
                    else
                    {
                        BeginRow();
                        PrintColumnData(strVal, 10, "%", objReport.collHeadSet.Count, "left", true, "GroupHeaderValue");
                        EndRow();
                    }
                    strVal = "";

                }
            }
            else if ((Common.MyLen(objReport.GroupField2) > 0) && (string.Compare(Common.MyCStr(row[objReport.GroupField2]), prevGroup2) != 0))
            {
                // Same pattern starting at level 2: level 1 is unchanged here, so its header is
                // not repeated.
                if (Common.MyLen(objReport.GroupDescriptionField2) == 0)
                {
                    strVal = Common.MyCStr(row[objReport.GroupField2]);
                }
                else
                {
                    strVal = Common.MyCStr(row[objReport.GroupDescriptionField2]);
                }
                if (Common.MyLen(strVal) > 0)
                {
                    if (objReport.GroupHeader2 != null && objReport.GroupHeader2.Count > 0)
                    {
                        PrintGroupHeader(objReport.GroupHeader2);
                    }
                    else
                    {
                        BeginRow();
                        PrintColumnData(strVal, 10, "%", objReport.collHeadSet.Count, "left", true, "GroupHeaderValue");
                        EndRow();
                    }
                }
                strVal = "";
                if (Common.MyLen(objReport.GroupField3) > 0)
                {
                    if (Common.MyLen(objReport.GroupDescriptionField3) == 0)
                    {
                        strVal = Common.MyCStr(row[objReport.GroupField3]);
                    }
                    else
                    {
                        strVal = Common.MyCStr(row[objReport.GroupDescriptionField3]);
                    }
                    if (objReport.GroupHeader3 != null && objReport.GroupHeader3.Count > 0)
                    {
                        PrintGroupHeader(objReport.GroupHeader3);
                    }
                    else
                    {
                        BeginRow();
                        PrintColumnData(strVal, 10, "%", objReport.collHeadSet.Count, "left", true, "GroupHeaderValue");
                        EndRow();
                    }
                    strVal = "";
                }
                if (Common.MyLen(objReport.GroupField4) > 0)
                {
                    if (Common.MyLen(objReport.GroupDescriptionField4) == 0)
                    {
                        strVal = Common.MyCStr(row[objReport.GroupField4]);
                    }
                    else
                    {
                        strVal = Common.MyCStr(row[objReport.GroupDescriptionField4]);
                    }
                    if (objReport.GroupHeader4 != null && objReport.GroupHeader4.Count > 0)
                    {
                        PrintGroupHeader(objReport.GroupHeader4);
                    }
                    else
                    {
                        BeginRow();
                        PrintColumnData(strVal, 10, "%", objReport.collHeadSet.Count, "left", true, "GroupHeaderValue");
                        EndRow();
                    }
                    strVal = "";
                }
            }
            else if ((Common.MyLen(objReport.GroupField3) > 0) && (string.Compare(Common.MyCStr(row[objReport.GroupField3]), prevGroup3) != 0))
            {
                // Level 3 changed while levels 1 and 2 did not, so headers start at level 3.
                if (Common.MyLen(objReport.GroupDescriptionField3) == 0)
                {
                    strVal = Common.MyCStr(row[objReport.GroupField3]);
                }
                else
                {
                    strVal = Common.MyCStr(row[objReport.GroupDescriptionField3]);
                }
                if (Common.MyLen(strVal) > 0)
                {
                    if (objReport.GroupHeader3 != null && objReport.GroupHeader3.Count > 0)
                    {
                        PrintGroupHeader(objReport.GroupHeader3);
                    }
                    else
                    {
                        BeginRow();
                        PrintColumnData(strVal, 10, "%", objReport.collHeadSet.Count, "left", true, "GroupHeaderValue");
                        EndRow();
                    }
                }
                strVal = "";
                if (Common.MyLen(objReport.GroupField4) > 0)
                {
                    if (Common.MyLen(objReport.GroupDescriptionField4) == 0)
                    {
                        strVal = Common.MyCStr(row[objReport.GroupField4]);
                    }
                    else
                    {
                        strVal = Common.MyCStr(row[objReport.GroupDescriptionField4]);
                    }
                    if (objReport.GroupHeader4 != null && objReport.GroupHeader4.Count > 0)
                    {
                        PrintGroupHeader(objReport.GroupHeader4);
                    }
                    else
                    {
                        BeginRow();
                        PrintColumnData(strVal, 10, "%", objReport.collHeadSet.Count, "left", true, "GroupHeaderValue");
                        EndRow();
                    }
                    strVal = "";                
                }
            }
            else if ((Common.MyLen(objReport.GroupField4) > 0) && (string.Compare(Common.MyCStr(row[objReport.GroupField4]), prevGroup4) != 0))
            {
                // Only level 4 changed, so only its header is written.
                if (Common.MyLen(objReport.GroupDescriptionField4) == 0)
                {
                    strVal = Common.MyCStr(row[objReport.GroupField4]);
                }
                else
                {
                    strVal = Common.MyCStr(row[objReport.GroupDescriptionField4]);
                }
                if (Common.MyLen(strVal) > 0)
                {
                    if (objReport.GroupHeader4 != null && objReport.GroupHeader4.Count > 0)
                    {
                        PrintGroupHeader(objReport.GroupHeader4);
                    }
                    else
                    {
                        BeginRow();
                        PrintColumnData(strVal, 10, "%", objReport.collHeadSet.Count, "left", true, "GroupHeaderValue");
                        EndRow();
                    }
                }
            }
            strVal = "";
        }

        /// <summary>
        /// Precomputes row spans for settings marked MergeColumn. It returns a Hashtable keyed by
        /// the row index where a run starts, each entry mapping a field name to a clsMerge. A run
        /// is a stretch of consecutive rows in which all merge columns keep the first row's values
        /// while GroupCondition holds. With no merge columns the result is empty.
        /// </summary>
        Hashtable GetMergedValue()
        {
            Hashtable htMergedValue = new Hashtable(objReport.collHeadSet.Count);
            ArrayList arrColumn = new ArrayList(objReport.collHeadSet.Count);
            foreach (clsPridalinReportSetting her in objReport.collHeadSet)
            {
                if (her.MergeColumn)
                {
                    arrColumn.Add(her.fieldName);
                }
            }

            if (arrColumn.Count > 0)
            {
                // Uses the inherited rowNum as its cursor and sets it back to 0 at the end.
                rowNum = 0;
                string prevGroup1 = "";
                string prevGroup2 = "";
                string prevGroup3 = "";
                string prevGroup4 = "";

                DataTable tb = this.objReport.tb;
                while (rowNum < tb.Rows.Count)
                {
                    DataRow row = tb.Rows[rowNum];
                    Hashtable htColSpan = new Hashtable(arrColumn.Count);
                    // An entry is made only where a run starts; rows inside a run get none, and
                    // PrintData relies on that.
                    htMergedValue.Add(rowNum, htColSpan);
                    int i = 0;
                    foreach (string fieldName in arrColumn)
                    {
                        string value = Common.MyCStr(row[fieldName]);
                        clsMerge mergeValue=new clsMerge();
                        mergeValue.StartingRow=rowNum;
                        mergeValue.EndingRow=-1;
                        mergeValue.FieldName=fieldName;
                        mergeValue.Value=value;
                        // RowSpan starts at -1 because the inner loop also counts the starting
                        // row, leaving 0 for a run of one row. EndingRow stays -1 unless a value
                        // change ends the run.
                        mergeValue.RowSpan=-1;
                        mergeValue.ColumnIndex=i;
                        htColSpan.Add(fieldName,mergeValue);
                        i++;
                    }

                    // The group values of the run's first row are passed to GroupCondition for
                    // every following row.
                    int startingRow = rowNum;
                    if (Common.MyLen(objReport.GroupField1)>0)
                    {
                        prevGroup1 = objReport.tb.Rows[rowNum][objReport.GroupField1].ToString();
                    }
                    if (Common.MyLen(objReport.GroupField2)>0)
                    {
                        prevGroup2 = objReport.tb.Rows[rowNum][objReport.GroupField2].ToString();
                    }
                    if (Common.MyLen(objReport.GroupField3)>0)
                    {
                        prevGroup3 = objReport.tb.Rows[rowNum][objReport.GroupField3].ToString();
                    }
                    if (Common.MyLen(objReport.GroupField4)>0)
                    {
                        prevGroup4 = objReport.tb.Rows[rowNum][objReport.GroupField4].ToString();
                    }
                    // When GroupCondition fails, the loop exits without advancing rowNum, so the
                    // outer loop starts a new run at that same row.
                    while (GroupCondition(prevGroup1, prevGroup2, prevGroup3, prevGroup4))
                    {
                         // the row joins the merged cells only while every merge column keeps its value
                         bool modified = true;
                         // modified is true when every merge column still matches and false on any
                         // difference.
                         foreach (string fieldName in arrColumn)
                         {
                             if (Common.MyCStr(row[fieldName]) != ((clsMerge)((Hashtable)htMergedValue[startingRow])[fieldName]).Value)
                                 modified = false;
                         }
                         foreach (string fieldName in arrColumn)
                         {
                             Hashtable htTemp = (Hashtable)htMergedValue[startingRow];
                             clsMerge mergeValue = ((clsMerge)htTemp[fieldName]);
                             // Three equal rows then a different one: RowSpan goes from -1 to 0, 1
                             // and 2. The fourth row then sets EndingRow to the third row's index
                             // and ends the run.
                             if (modified)
                             {
                                 mergeValue.RowSpan++;
                             }
                             else
                             {
                                 mergeValue.EndingRow = rowNum-1;
                             }
                         }
                         // The row that broke the run is not consumed; the outer loop makes it the
                         // start of the next run.
                         if (!modified)
                         {
                             break;
                         }
                         // Reaching the table's end also ends the outer loop, leaving EndingRow at
                         // -1.
                         rowNum++;
                         if (rowNum >= tb.Rows.Count)
                         {
                             break;
                         }

                         row = tb.Rows[rowNum];
                        
                    }
                }
            }
            // Reset so that PrintData begins its walk at row 0.
            rowNum = 0;
            return htMergedValue;
        }

        /// <summary>
        /// Closes the groups that end before the current row. The outermost changed level is found
        /// as in PrintGroupHeader, then levels close innermost first, each with its total row
        /// followed by its custom footer. Example with levels Region and City and a Region change:
        /// the City total and footer are written, then the Region total and footer.
        /// </summary>
        public void PrintGroupFooter(string prevGroup1,string prevGroup2,string prevGroup3,string prevGroup4, bool isPrintable)
        {
            prevGroup1 = Common.MyCStr(prevGroup1);
            prevGroup2 = Common.MyCStr(prevGroup2);
            prevGroup3 = Common.MyCStr(prevGroup3);
            prevGroup4 = Common.MyCStr(prevGroup4);
            // rowNum must point at the first row after the run, or at the last row when PrintData
            // forces the final close.
            DataRow row=objReport.tb.Rows[rowNum];
            if ((Common.MyLen(objReport.GroupField1) > 0) && (string.Compare(Common.MyCStr(row[objReport.GroupField1]), prevGroup1) != 0))
            {
                //footer
                if (Common.MyLen(objReport.GroupField4) > 0)
                {
                    // Inner levels close first, so their totals and footers sit above the outer
                    // level's.
                    PrintGroupTotalRow(objReport.GroupField4,isPrintable);
                    PrintGroupFooter(objReport.GroupFooter4, isPrintable);
                }
                if (Common.MyLen(objReport.GroupField3) > 0)
                {
                    PrintGroupTotalRow(objReport.GroupField3,isPrintable);
                    PrintGroupFooter(objReport.GroupFooter3, isPrintable);
                }

                if (Common.MyLen(objReport.GroupField2) > 0)
                {
                    PrintGroupTotalRow(objReport.GroupField2,isPrintable);
                    PrintGroupFooter(objReport.GroupFooter2, isPrintable);
                }
                // No length check is needed for level 1, since the branch condition already
                // requires GroupField1.
                PrintGroupTotalRow(objReport.GroupField1,isPrintable);
                PrintGroupFooter(objReport.GroupFooter1, isPrintable);

            }
            else if ((Common.MyLen(objReport.GroupField2) > 0) && (string.Compare(Common.MyCStr(row[objReport.GroupField2]), prevGroup2) != 0))
            {
                if (Common.MyLen(objReport.GroupField4) > 0)
                {
                    PrintGroupTotalRow(objReport.GroupField4,isPrintable);
                    PrintGroupFooter(objReport.GroupFooter4, isPrintable);
                }
                if (Common.MyLen(objReport.GroupField3) > 0)
                {
                    PrintGroupTotalRow(objReport.GroupField3,isPrintable);
                    PrintGroupFooter(objReport.GroupFooter3, isPrintable);
                }
                PrintGroupTotalRow(objReport.GroupField2,isPrintable);
                PrintGroupFooter(objReport.GroupFooter2, isPrintable);
            
            }
            else if ((Common.MyLen(objReport.GroupField3) > 0) && (string.Compare(Common.MyCStr(row[objReport.GroupField3]), prevGroup3) != 0))
            {
                if (Common.MyLen(objReport.GroupField4) > 0)
                {
                    PrintGroupTotalRow(objReport.GroupField4,isPrintable);
                    PrintGroupFooter(objReport.GroupFooter4, isPrintable);
                }
                
                PrintGroupTotalRow(objReport.GroupField3,isPrintable);
                PrintGroupFooter(objReport.GroupFooter3, isPrintable);
            }
            else if ((Common.MyLen(objReport.GroupField4) > 0) && (string.Compare(Common.MyCStr(row[objReport.GroupField4]), prevGroup4) != 0))
            {
                PrintGroupTotalRow(objReport.GroupField4,isPrintable);
                PrintGroupFooter(objReport.GroupFooter4, isPrintable);
            }
        }

        /// <summary>
        /// Writes the bold Total row for one group level from that level's totals in collSum, then
        /// calls ResetGroupTotal for the level. The reset call is made even when isPrintable is
        /// false.
        /// </summary>
        public void PrintGroupTotalRow(string groupField,bool isPrintable)
        {
            if (Common.MyLen(groupField) > 0)
            {
                if (isPrintable)
                {
                    BeginRow();
                    PrintColumnData("Total", true, "GroupTotal");

                }
                // Starts at 1 because the Total label fills the first column. Settings of length 0
                // get no cell, matching the detail rows.
                for (int j = 1; j < objReport.collHeadSet.Count; j++)
                {
                    clsPridalinReportSetting hrs = (clsPridalinReportSetting)objReport.collHeadSet[j];

                    if (hrs.length > 0)
                    {
                        if (hrs.showTotal)
                        {
                            clsTotal objTotal = ((clsTotal)(collSum[hrs.fieldName]));
                            double dval = 0.00;
                            // The level is found by comparing field names in order, so if two
                            // levels use the same field, the outer level's total is printed.
                            if (groupField == objReport.GroupField1)
                            {
                                dval = Common.MyCDbl(objTotal.group1Total);
                            }
                            else if (groupField == objReport.GroupField2)
                            {
                                dval = Common.MyCDbl(objTotal.group2Total);
                            }
                            else if (groupField == objReport.GroupField3)
                            {
                                dval = Common.MyCDbl(objTotal.group3Total);
                            }
                            else if (groupField == objReport.GroupField4)
                            {
                                dval = Common.MyCDbl(objTotal.group4Total);
                            }

                            string strVal = "";
                            strVal = Common.MyCStr(dval);
                            if (isPrintable)
                            {
                                PrintColumnData(strVal, "right", true, "GroupTotal");
                            }
                        }
                        else
                        {
                            if (isPrintable)
                            {
                                PrintColumnData(" ", "GroupTotal");
                            }

                        }
                    }


                }
                if (isPrintable)
                {
                    EndRow();
                }

                ResetGroupTotal(groupField);
            }
        }
        
        
    }
}
