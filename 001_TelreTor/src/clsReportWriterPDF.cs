/*
 * Turns a report's DataTable into PDF output by filling caption lists on a clsReportPDF and
 * telling it when to print each part. Print sets the sequence: PrintHeader assigns page and column
 * header captions and starts the report, PrintData walks the rows with the inherited rowNum
 * cursor, emitting group headers, data rows, group total rows and the grand total, and PrintFooter
 * adds page footer lines before EndReport. Column placement comes from the objReport.collHeadSet
 * settings, and running sums live in the inherited collSum, fed by SumValue as rows print.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace TelreTor
{
    public class clsReportWriterPDF : clsPridalinPrint
    {
        #region Declaration
        /// <summary>
        /// Created in the constructor and shared by all the print methods here, which assign
        /// caption collections to it and then call its matching print method.
        /// </summary>
        public clsReportPDF objReportpdf;
        /// <summary>
        /// The rule drawn under the column headers; replaced on each PrintColumnHeader call.
        /// </summary>
        public clsPDFCaption lineObject;
        #endregion

        #region Constructor

        public clsReportWriterPDF(clsPridalinReport report)
            : base(report)
        {
            objReportpdf = new clsReportPDF();
        }
        #endregion

        #region Method
        /// <summary>
        /// Builds one caption per header setting with a positive length, plus a rule beneath them.
        /// Settings with length 0 get no caption but still set the rule's width, which is
        /// recomputed on every pass and so ends as the last setting's pdfX plus 0.18 per character;
        /// e.g. a last setting at pdfX 20 with length 10 gives 20 + 1.8 = 21.8.
        /// </summary>
        public void PrintColumnHeader()
        {
            List<clsPDFCaption> listPDFHeaderCol = new List<clsPDFCaption>();
            lineObject = new clsPDFCaption();
            clsPDFCaption obj;
            double totalWidth = 0;
            foreach (clsPridalinReportSetting setting in objReport.collHeadSet)
            {
                obj = new clsPDFCaption();
                if (setting.length > 0)
                {
                    obj.strToPrint = setting.caption;
                    obj.Left = setting.pdfX;
                    obj.LengthInChar = setting.length;
                    obj.alignment = getAlign(setting.alignment);
                    listPDFHeaderCol.Add(obj);
                }
                totalWidth = setting.pdfX + setting.length * .18;
            }
            lineObject.isLine = true;
            lineObject.LineLeft = 0;
            lineObject.LineWidth = totalWidth; 
            objReportpdf.lineObject = lineObject;
            objReportpdf.CollColumnHeader = listPDFHeaderCol;
        }

        /// <summary>
        /// Fixed order: StartReport runs inside PrintHeader, data rows and the grand total follow,
        /// page footer lines come last, and EndReport is called after everything else has been
        /// sent.
        /// </summary>
        public void Print(bool isCompanyInfo)
        {
            this.PrintHeader(isCompanyInfo);
            this.PrintData();
            this.PrintFooter();
            objReportpdf.EndReport();
        }

        /// <summary>
        /// When isCompanyInfo is false GetCompanyInfo is not called and the static clsCompanyInfo
        /// fields are printed as they stand. The four company lines are centered over 80
        /// characters, then each collHeader string is added left aligned; column headers are built
        /// and both lists are assigned before StartReport is called.
        /// </summary>
        public void PrintHeader(bool isCompanyInfo)
        {
            List<clsPDFCaption> pageHeaderList = new List<clsPDFCaption>();
            clsPDFCaption obj = new clsPDFCaption();
            clsTuning objClsTuning = new clsTuning();

            if (isCompanyInfo)
            {
                objClsTuning.GetCompanyInfo();

            }
            obj.strToPrint = clsCompanyInfo.companyName;
            obj.Left = 0;
            obj.ColWidth = (27.5);
            obj.LengthInChar = 80;
            obj.alignment = 2; //To print center aligned
            pageHeaderList.Add(obj);

            obj = new clsPDFCaption();
            obj.strToPrint = clsCompanyInfo.companyAddress1;
            obj.Left = 0;
            obj.ColWidth = (27.5); 
            obj.alignment = 2; //To print center aligned
            obj.LengthInChar = 80;
            pageHeaderList.Add(obj);

            obj = new clsPDFCaption();
            obj.strToPrint = clsCompanyInfo.companyAddress2;
            obj.LengthInChar = 80;
            obj.Left = 0;  
            obj.alignment = 2; //To print center aligned
            obj.ColWidth = (27.5); 
            pageHeaderList.Add(obj);
           
            obj = new clsPDFCaption();
            obj.strToPrint = clsCompanyInfo.companyAddress3;
            obj.Left = 0;
            obj.ColWidth =(27.5); 
            obj.alignment = 2; //To print center aligned
            obj.LengthInChar = 80;
            pageHeaderList.Add(obj);

            foreach (string headerCaption in objReport.collHeader)
            {
                obj = new clsPDFCaption();
                obj.strToPrint = headerCaption;
                obj.Left = 0;
                obj.ColWidth = (27.5);
                obj.alignment = 0;  //to print left aligned
                obj.LengthInChar = 80;
                pageHeaderList.Add(obj);


            }
           objReportpdf.CollPageHeader = pageHeaderList;
            PrintColumnHeader();
            objReportpdf.StartReport();
        }

        /// <summary>
        /// Prints all rows group by group, then the grand total; always returns true. setSumColl is
        /// called before any SumValue call or total row, and GetMergedValue, which moves rowNum
        /// while scanning, leaves it at 0 so printing starts at the first row. Each outer pass
        /// prints headers for groups that changed, records the current group values, prints rows
        /// while GroupCondition holds for them, then prints footers for the groups that closed.
        /// </summary>
        public bool PrintData()
        {
            this.setSumColl();
            // Empty start values make the first PrintGroupHeader call treat every non-empty group
            // value as a change, so the first row opens its groups.
            String group1 = "";
            String group2 = "";
            String group3 = "";
            String group4 = "";
            Hashtable collMergeTable = GetMergedValue();
            while (rowNum < objReport.tb.Rows.Count)
            {
                PrintGroupHeader(group1, group2, group3, group4);
                // Group values are taken from the row that starts the group; ToString turns DBNull
                // into an empty string.
                if (Common.MyLen(objReport.GroupField1) > 0)
                    group1 = objReport.tb.Rows[rowNum][objReport.GroupField1].ToString();
                if (Common.MyLen(objReport.GroupField2) > 0)
                    group2 = objReport.tb.Rows[rowNum][objReport.GroupField2].ToString();
                if (Common.MyLen(objReport.GroupField3) > 0)
                    group3 = objReport.tb.Rows[rowNum][objReport.GroupField3].ToString();
                if (Common.MyLen(objReport.GroupField4) > 0)
                    group4 = objReport.tb.Rows[rowNum][objReport.GroupField4].ToString();

                while (this.GroupCondition(group1, group2, group3, group4))
                {
                    prevRowNum = rowNum;
                    DataRow row = objReport.tb.Rows[rowNum];
                    List<clsPDFCaption> Objlist = new List<clsPDFCaption>();

                    for (int i = 0; i < objReport.collHeadSet.Count; i++)
                    {
                        clsPDFCaption obj = new clsPDFCaption();
                        clsPridalinReportSetting rptSetting = (clsPridalinReportSetting)objReport.collHeadSet[i];
                        String strAlign = "";

                        // Values are read by the setting's fieldName, so every setting in
                        // collHeadSet must name a column of objReport.tb.
                        String strVal = Common.MyCStr(row[rptSetting.fieldName]);
                        strAlign = "";
                        Type colType = (objReport.tb.Columns[rptSetting.fieldName]).DataType;
                        // The column's CLR type name is mapped to a DataBaseType to pick the
                        // formatting branch.
                        DataBaseType dbType = Common.ReturnDBType(colType.ToString());
                        if (dbType == DataBaseType.dbFloat || dbType == DataBaseType.dbNumber)
                        {
                            if (dbType == DataBaseType.dbFloat)
                            {
                                // With HideZero a float value of 0 prints as a blank cell; other
                                // floats keep their string form, and dbNumber values are never
                                // blanked.
                                if (rptSetting.HideZero && Common.MyCDbl(strVal) == 0)
                                    strVal = ("");
                                else
                                    strVal = Common.MyCStr(strVal);
                            }
                            strAlign = "right";
                        }
                        else if (dbType == DataBaseType.dbDate)
                        {
                            // Dates are reformatted through GetPrintDate; other types print as
                            // their MyCStr text.
                            strVal = Common.GetPrintDate(Common.MyCDate(strVal));
                        }

                        // Summing happens for each printed cell of a showTotal column, with no
                        // check on its length, so totals cover every row this loop prints.
                        if (rptSetting.showTotal)
                        {
                            this.SumValue(rptSetting.fieldName);
                        }

                        // Data cells take their width from pdfWidth and set isWrap; header
                        // captions set neither.
                        obj.ColWidth = rptSetting.pdfWidth;
                        obj.Left  = rptSetting.pdfX;
                        obj.LengthInChar = rptSetting.length;
                        obj.isWrap = true;
                        obj.strToPrint = strVal;
                        obj.alignment = getAlign(rptSetting.alignment);
                        Objlist.Add(obj);




                    }
                    // Each row goes out as one caption list with one caption per setting,
                    // including settings with length 0.
                    objReportpdf.PrintReportRow(Objlist, false);
                    rowNum++;
                  
                    if (rowNum >= objReport.tb.Rows.Count)
                        break;
                }
                if (rowNum >= objReport.tb.Rows.Count)
                {
                    // At the end rowNum is one past the last row; stepping back lets
                    // PrintGroupFooter read the last row. Passing an empty level-1 value makes
                    // that comparison differ whenever GroupField1 is set and the last row's value
                    // is non-empty, so every configured level gets its total row; rowNum is then
                    // restored and the outer loop ends.
                    rowNum--;
                    if (rowNum >= 0)
                        this.PrintGroupFooter("", group2, group3, group4);
                    rowNum++;
                    break;
                }
                // rowNum already points at the first row of the next group, so the footer compares
                // that row with the values of the group just printed.
                this.PrintGroupFooter(group1, group2, group3, group4);
            }
            // The grand total is printed once, after all group footers.
            this.PrintReportTotal();
            return true;
        }


        /// <summary>
        /// Maps the report alignment enum to the integer codes stored in clsPDFCaption.alignment;
        /// any value other than right or center falls back to left.
        /// </summary>
        public int getAlign(PridalinAlignmentType alignment)
        {
            int align = 0; // 0=left, 1=right, 2=center
            if (alignment == PridalinAlignmentType.pridalinRight)
            {
                align = 1;
            }
            else
                if (alignment == PridalinAlignmentType.pridalinCenter)
                {
                    align = 2;
                }
                else
                {
                    align = 0;
                }
            return align;
        }


        /// <summary>
        /// Builds one footer line: a label caption at the far left, then the grand total of each
        /// column from index 1 on that has showTotal and a positive length, right aligned at the
        /// column's pdfX. The label text is set only when the static isGrandTotal flag is on;
        /// otherwise the caption has no text. A showTotal setting at index 0 never gets a total
        /// here.
        /// </summary>
        public override void PrintReportTotal()
        {

            //print footer

            List<clsPDFCaption> footer = new List<clsPDFCaption>();
            clsPDFCaption obj = new clsPDFCaption();
            // set the label at the first column
            obj.Left = 0;
            obj.LengthInChar = 5;
            if (clsPridalinReportSetting.isGrandTotal)
            {
                obj.strToPrint = "Grand Total";
            }
            footer.Add(obj);

            //start from 1 because the first column is label.
            for (int i = 1; i < objReport.collHeadSet.Count; i++)
            {
                clsPridalinReportSetting rptSetting = (clsPridalinReportSetting)objReport.collHeadSet[i];

                if (rptSetting.showTotal && rptSetting.length > 0)
                {
                    // collSum must hold a clsTotal under every showTotal column's fieldName.
                    clsTotal objTotal = (clsTotal)collSum[rptSetting.fieldName];
                    double dTotal = Common.MyCDbl(objTotal.grandTotal);
                    // Grand totals print as plain MyCStr text, while group totals go through
                    // Common.myformat.
                    String strTotal = Common.MyCStr(dTotal);
                    obj = new clsPDFCaption();
                    obj.Left = rptSetting.pdfX;
                    obj.LengthInChar = rptSetting.length;
                    obj.strToPrint = strTotal;
                    obj.alignment = 1;
                   
                   footer.Add(obj);
                }
            }
            //end of footer
            objReportpdf.CollFooter = footer;
            objReportpdf.PrintFooter();


        }

        /// <summary>
        /// Sends each collFooter string as a centered 80-character line, then asks the PDF to print
        /// the page footer; the totals line is built separately by PrintReportTotal.
        /// </summary>
        public void PrintFooter()
        {
            List<clsPDFCaption> pageFooterList = new List<clsPDFCaption>();
            foreach (string footerCaption in objReport.collFooter)
            {
                clsPDFCaption obj = new clsPDFCaption();
                obj.strToPrint = footerCaption;
                obj.Left = 0;
                obj.alignment = 2; //To print center aligned
                obj.LengthInChar = 80;
                pageFooterList.Add(obj);
            }
            objReportpdf.CollPageFooter = pageFooterList;
            objReportpdf.PrintPageFooter();
        }

        /// <summary>
        /// This method and the ArrayList PrintGroupHeader overload have empty bodies and produce no
        /// output.
        /// </summary>
        public void PrintHeaderFooter(ArrayList headerFooter, int row, string classColumn, string classValue)
        {
        }
        public void PrintGroupHeader(ArrayList groupHeader)
        {

        }
        /// <summary>
        /// Has an empty body, so the GroupFooterN captions passed from the string overload add
        /// nothing; the PDF group footer is only the row built by PrintGroupTotalRow.
        /// </summary>
        public override void PrintGroupFooter(ArrayList groupFooter)
        {
        }
        /// <summary>
        /// Compares the row at rowNum with the previous group values from the outermost level
        /// inward and acts on the first level that differs. That level gets a header line if its
        /// text is non-empty, and each deeper configured level is added too, even with empty text.
        /// Text is the description field when set, else the group value. Example: with groups
        /// Region and City, previous (North, Oslo) and row (North, Bergen), only City's line is
        /// added; if Region changed, both are added. printGroupHeader is called even when the list
        /// is empty.
        /// </summary>
        public void PrintGroupHeader(String prevGroup1, String prevGroup2, String prevGroup3, String prevGroup4)
        {
            String Str = "";
            // Each header line is its own single-caption list, so the PDF side receives one list
            // per group level.
            List<List<clsPDFCaption>> CollGrpHeader = new List<List<clsPDFCaption>>();
            prevGroup1 = Common.MyCStr(prevGroup1);
            prevGroup2 = Common.MyCStr(prevGroup2);
            prevGroup3 = Common.MyCStr(prevGroup3);
            prevGroup4 = Common.MyCStr(prevGroup4);
            clsPDFCaption obj;
            DataRow tmp = objReport.tb.Rows[rowNum];
            List<clsPDFCaption> GrpList;
            // String.Compare here is case-sensitive and culture-aware; a level with an empty
            // GroupField is skipped.
            if (Common.MyLen(objReport.GroupField1) > 0 && String.Compare(Common.MyCStr(tmp[objReport.GroupField1]), prevGroup1) != 0)
            {
                if (Common.MyLen(objReport.GroupDescriptionField1) == 0)
                    Str = Common.MyCStr(tmp[objReport.GroupField1]);
                else
                    Str = Common.MyCStr(tmp[objReport.GroupDescriptionField1]);
                if (Common.MyLen(Str) > 0)
                {
                     GrpList = new List<clsPDFCaption>();
                    obj = new clsPDFCaption();
                    obj.Left = 0;
                    obj.LengthInChar = 80;
                    obj.strToPrint = Str;
                    GrpList.Add(obj);
                    CollGrpHeader.Add(GrpList);
                }
                Str = "";
                if (Common.MyLen(objReport.GroupField2) > 0)
                {
                    if (Common.MyLen(objReport.GroupDescriptionField2) == 0)
                        Str = Common.MyCStr(tmp[objReport.GroupField2]);
                    else
                        Str = Common.MyCStr(tmp[objReport.GroupDescriptionField2]);
                    GrpList = new List<clsPDFCaption>();
                    obj = new clsPDFCaption();
                    obj.Left = 0;
                    obj.LengthInChar = 80;
                    obj.strToPrint = Str;
                    GrpList.Add(obj);
                    CollGrpHeader.Add(GrpList);
                    Str = "";
                }
                if (Common.MyLen(objReport.GroupField3) > 0)
                {
                    if (Common.MyLen(objReport.GroupDescriptionField3) == 0)
                        Str = Common.MyCStr(tmp[objReport.GroupField3]);
                    else
                        Str = Common.MyCStr(tmp[objReport.GroupDescriptionField3]);
                    GrpList = new List<clsPDFCaption>();
                    obj = new clsPDFCaption();
                    obj.Left = 0;
                    obj.LengthInChar = 80;
                    obj.strToPrint = Str;
                    GrpList.Add(obj);
                    CollGrpHeader.Add(GrpList);
                    Str = "";
                }
                if (Common.MyLen(objReport.GroupField4) > 0)
                {
                    if (Common.MyLen(objReport.GroupDescriptionField4) == 0)
                        Str = Common.MyCStr(tmp[objReport.GroupField4]);
                    else
                        Str = Common.MyCStr(tmp[objReport.GroupDescriptionField4]);
                    GrpList = new List<clsPDFCaption>();
                    obj = new clsPDFCaption();
                    obj.Left = 0;
                    obj.LengthInChar = 80;
                    obj.strToPrint = Str;
                    GrpList.Add(obj);
                    CollGrpHeader.Add(GrpList);
                    Str = "";
                }
            }
            else if (Common.MyLen(objReport.GroupField2) > 0 && String.Compare(Common.MyCStr(tmp[objReport.GroupField2]), prevGroup2) != 0)
            {
                if (Common.MyLen(objReport.GroupDescriptionField2) == 0)
                    Str = Common.MyCStr(tmp[objReport.GroupField2]);
                else
                    Str = Common.MyCStr(tmp[objReport.GroupDescriptionField2]);
                if (Common.MyLen(Str) > 0)
                { GrpList = new List<clsPDFCaption>();
                    obj = new clsPDFCaption();
                    obj.Left = 0;
                    obj.LengthInChar = 80;
                    obj.strToPrint = Str;
                    GrpList.Add(obj);
                    CollGrpHeader.Add(GrpList);
                }
                Str = "";
                if (Common.MyLen(objReport.GroupField3) > 0)
                {
                    if (Common.MyLen(objReport.GroupDescriptionField3) == 0)
                        Str = Common.MyCStr(tmp[objReport.GroupField3]);
                    else
                        Str = Common.MyCStr(tmp[objReport.GroupDescriptionField3]);
                    GrpList = new List<clsPDFCaption>();
                    obj = new clsPDFCaption();
                    obj.Left = 0;
                    obj.LengthInChar = 80;
                    obj.strToPrint = Str;
                    GrpList.Add(obj);
                    CollGrpHeader.Add(GrpList);
                    Str = "";
                }
                if (Common.MyLen(objReport.GroupField4) > 0)
                {
                    if (Common.MyLen(objReport.GroupDescriptionField4) == 0)
                        Str = Common.MyCStr(tmp[objReport.GroupField4]);
                    else
                        Str = Common.MyCStr(tmp[objReport.GroupDescriptionField4]);
                    GrpList = new List<clsPDFCaption>();
                    obj = new clsPDFCaption();
                    obj.Left = 0;
                    obj.LengthInChar = 80;
                    obj.strToPrint = Str;
                    GrpList.Add(obj);
                    CollGrpHeader.Add(GrpList);
                    Str = "";
                }
            }
            else if (Common.MyLen(objReport.GroupField3) > 0 && String.Compare(Common.MyCStr(tmp[objReport.GroupField3]), prevGroup3) != 0)
            {
                if (Common.MyLen(objReport.GroupDescriptionField3) == 0)
                    Str = Common.MyCStr(tmp[objReport.GroupField3]);
                else
                    Str = Common.MyCStr(tmp[objReport.GroupDescriptionField3]);
                if (Common.MyLen(Str) > 0)
                {
                    GrpList = new List<clsPDFCaption>();
                    obj = new clsPDFCaption();
                    obj.Left = 0;
                    obj.LengthInChar = 80;
                    obj.strToPrint = Str;
                    GrpList.Add(obj);
                    CollGrpHeader.Add(GrpList);
                }
                Str = "";
                if (Common.MyLen(objReport.GroupField4) > 0)
                {
                    if (Common.MyLen(objReport.GroupDescriptionField4) == 0)
                        Str = Common.MyCStr(tmp[objReport.GroupField4]);
                    else
                        Str = Common.MyCStr(tmp[objReport.GroupDescriptionField4]);
                    GrpList = new List<clsPDFCaption>();
                    obj = new clsPDFCaption();
                    obj.Left = 0;
                    obj.LengthInChar = 80;
                    obj.strToPrint = Str;
                    GrpList.Add(obj);
                    CollGrpHeader.Add(GrpList);
                    Str = "";
                }
            }
            else if (Common.MyLen(objReport.GroupField4) > 0 && String.Compare(Common.MyCStr(tmp[objReport.GroupField4]), prevGroup4) != 0)
            {
                if (Common.MyLen(objReport.GroupDescriptionField4) == 0)
                    Str = Common.MyCStr(tmp[objReport.GroupField4]);
                else
                    Str = Common.MyCStr(tmp[objReport.GroupDescriptionField4]);
                if (Common.MyLen(Str) > 0)
                {
                    GrpList = new List<clsPDFCaption>();
                    obj = new clsPDFCaption();
                    obj.Left = 0;
                    obj.LengthInChar = 80;
                    obj.strToPrint = Str;
                    GrpList.Add(obj);
                    CollGrpHeader.Add(GrpList);
                }
            }
            Str = "";
            objReportpdf.CollGrpHeader = CollGrpHeader;
            objReportpdf.printGroupHeader();
        }

        /// <summary>
        /// Scans the table for runs of equal values in columns whose settings have MergeColumn set,
        /// returning a table keyed by the row index where each run starts; each entry maps field
        /// name to a clsMerge. The shared rowNum cursor moves while scanning and is set back to 0
        /// before returning, also when no setting has MergeColumn and the result is empty.
        /// </summary>
        private Hashtable GetMergedValue()
        {
            Hashtable htableFinal = new Hashtable(objReport.collHeadSet.Count);
            ArrayList arrConsiderCol = new ArrayList(objReport.collHeadSet.Count);
            foreach (clsPridalinReportSetting ll in objReport.collHeadSet)
            {
                if (ll.MergeColumn)
                    arrConsiderCol.Add(ll.fieldName);
            }

            if (arrConsiderCol.Count > 0)
            {
                rowNum = 0;//reset
                String group1 = "";
                String group2 = "";
                String group3 = "";
                String group4 = "";
                DataTable dt = objReport.tb;
                // Each outer pass starts a run at rowNum; rows absorbed into that run get no entry
                // of their own.
                while (rowNum < dt.Rows.Count)
                {
                    DataRow dr = dt.Rows[rowNum];
                    Hashtable htable = new Hashtable(arrConsiderCol.Count);
                    htableFinal.Add(rowNum, htable);
                    int columnIdx = 0;
                    foreach (String strCol in arrConsiderCol)
                    {
                        String oldVal = Common.MyCStr(dr[strCol]);
                        clsMerge objClsmerge = new clsMerge();
                        objClsmerge.StartingRow = rowNum;
                        // RowSpan starts at -1 because the inner loop first compares the start row
                        // with itself, bringing it to 0; it then counts the following matching
                        // rows.
                        objClsmerge.EndingRow = -1;
                        objClsmerge.FieldName = strCol;
                        objClsmerge.Value = oldVal;
                        objClsmerge.RowSpan = -1;
                        objClsmerge.ColumnIndex = columnIdx;
                        htable.Add(strCol, objClsmerge);
                        columnIdx++;
                    }

                    // rowPos pins the run's start entry while rowNum and dr advance.
                    int rowPos = rowNum;
                   // as String yields null for non-string values such as DBNull, unlike the
                   // ToString used in PrintData.
                   if (Common.MyLen(objReport.GroupField1) > 0)
                        group1 = objReport.tb.Rows[rowNum][objReport.GroupField1] as String;
                    if (Common.MyLen(objReport.GroupField2) > 0)
                        group2 = objReport.tb.Rows[rowNum][objReport.GroupField2] as String;
                    if (Common.MyLen(objReport.GroupField3) > 0)
                        group3 = objReport.tb.Rows[rowNum][objReport.GroupField3] as String;
                    if (Common.MyLen(objReport.GroupField4) > 0)
                        group4 = objReport.tb.Rows[rowNum][objReport.GroupField4] as String;
                    while (this.GroupCondition(group1, group2, group3, group4))
                    {
                        // The run continues while at least one merge column still matches its
                        // start value; a column that stops matching gets EndingRow set to the row
                        // before, which a later mismatch can overwrite. Example with one merge
                        // column holding A, A, B: row 0's entry reaches RowSpan 1, row 2
                        // mismatches, EndingRow becomes 1 and the next outer pass starts a run at
                        // row 2.
                        bool boFlag = false;
                        foreach (String strCol in arrConsiderCol)
                        {
                            htable = (Hashtable)htableFinal[rowPos];
                            clsMerge objMerge = (clsMerge)htable[strCol];

                            if (Common.MyCStr(dr[strCol]) == objMerge.Value)
                            {
                                objMerge.RowSpan += 1;
                                boFlag = true;
                            }
                            else
                            {
                                objMerge.EndingRow = rowNum - 1;
                            }
                        }

                        // No column matched, so rowNum is not advanced and this row becomes the
                        // next run's start.
                        if (!boFlag)
                            break;
                        rowNum++;
                        if (rowNum >= dt.Rows.Count)
                            break;
                        dr = dt.Rows[rowNum];
                    }
                }
            }
            rowNum = 0;
            return htableFinal;
        }
        /// <summary>
        /// Mirrors PrintGroupHeader: the row at rowNum is compared with the finished group's
        /// values, and the outermost changed level closes every deeper configured level before
        /// itself. Total rows print innermost first; e.g. when level 1 changes with four levels set
        /// they go 4, 3, 2, 1, each followed by the ArrayList footer call.
        /// </summary>
        public override void PrintGroupFooter(String prevGroup1, String prevGroup2, String prevGroup3, String prevGroup4)
        {
            prevGroup1 = Common.MyCStr(prevGroup1);
            prevGroup2 = Common.MyCStr(prevGroup2);
            prevGroup3 = Common.MyCStr(prevGroup3);
            prevGroup4 = Common.MyCStr(prevGroup4);
            DataRow tmp = objReport.tb.Rows[rowNum];
            if (Common.MyLen(objReport.GroupField1) > 0 && String.Compare(Common.MyCStr(tmp[objReport.GroupField1]), prevGroup1) != 0)
            {

               if (Common.MyLen(objReport.GroupField4) > 0)
                                {

                                    this.PrintGroupTotalRow(objReport.GroupField4);
                                    this.PrintGroupFooter(objReport.GroupFooter4);
                                }
                                if (Common.MyLen(objReport.GroupField3) > 0)
                                {

                                    this.PrintGroupTotalRow(objReport.GroupField3);
                                    this.PrintGroupFooter(objReport.GroupFooter3);
                                }
                                if (Common.MyLen(objReport.GroupField2) > 0)
                                {

                                    this.PrintGroupTotalRow(objReport.GroupField2);
                                    this.PrintGroupFooter(objReport.GroupFooter2);
                                }
                this.PrintGroupTotalRow(objReport.GroupField1);
                this.PrintGroupFooter(objReport.GroupFooter1);


            }
            else if (Common.MyLen(objReport.GroupField2) > 0 && String.Compare(Common.MyCStr(tmp[objReport.GroupField2]), prevGroup2) != 0)
            {
                            if (Common.MyLen(objReport.GroupField4) > 0)
                            {

                                this.PrintGroupTotalRow(objReport.GroupField4);
                                this.PrintGroupFooter(objReport.GroupFooter4);
                            }
                            if (Common.MyLen(objReport.GroupField3) > 0)
                            {

                                this.PrintGroupTotalRow(objReport.GroupField3);
                                this.PrintGroupFooter(objReport.GroupFooter3);
                            }
                this.PrintGroupTotalRow(objReport.GroupField2);
                this.PrintGroupFooter(objReport.GroupFooter2);

            }
            else if (Common.MyLen(objReport.GroupField3) > 0 && String.Compare(Common.MyCStr(tmp[objReport.GroupField3]), prevGroup3) != 0)
            {
                                    if (Common.MyLen(objReport.GroupField4) > 0)
                                    {

                                        this.PrintGroupTotalRow(objReport.GroupField4);
                                        this.PrintGroupFooter(objReport.GroupFooter4);
                                    }
                this.PrintGroupTotalRow(objReport.GroupField3);
                this.PrintGroupFooter(objReport.GroupFooter3);

            }
            else if (Common.MyLen(objReport.GroupField4) > 0 && String.Compare(Common.MyCStr(tmp[objReport.GroupField4]), prevGroup4) != 0)
            {

                this.PrintGroupTotalRow(objReport.GroupField4);
                this.PrintGroupFooter(objReport.GroupFooter4);
            }

        }


        /// <summary>
        /// Builds a Total row for one group level: the label at the left, then, for each column
        /// from index 1 with a positive length and showTotal, a count caption "(n)" at Left 1
        /// followed by the level's total at the column's pdfX, right aligned and passed through
        /// Common.myformat. The level is found by matching groupField against GroupField1 to 4 in
        /// order, so if two levels share a field name the first one's figures are used. With an
        /// empty groupField an empty list is still sent to PrintGroupFooter.
        /// </summary>
        public override void PrintGroupTotalRow(String groupField)
        {
            List<clsPDFCaption> listGrpFooter = new List<clsPDFCaption>();
            if (Common.MyLen(groupField) > 0)
            {
                clsPDFCaption obj = new clsPDFCaption();


                // set the label at the first column
                obj.Left = 0;
                obj.LengthInChar = 5;
                obj.strToPrint = "Total";
                listGrpFooter.Add(obj);

                int startcol = 1;

                for (int i = startcol; i < objReport.collHeadSet.Count; ++i)
                {
                   
                    clsPridalinReportSetting rptSetting = (clsPridalinReportSetting)objReport.collHeadSet[i];
                    if (rptSetting.length > 0)
                    {
                        if (rptSetting.showTotal)
                        {
                            clsTotal objTotal = (clsTotal)collSum[rptSetting.fieldName];
                            double dTotal = 0;

                            // With two total columns the row gets two count captions, both at Left
                            // 1; if groupField matches no level, dTotal stays 0 and no count
                            // caption is added.
                            if (groupField == objReport.GroupField1)
                            {
                                dTotal = Common.MyCDbl(objTotal.group1Total);
                                obj = new clsPDFCaption();
                                obj.Left =1;
                                obj.LengthInChar = 5;
                                obj.strToPrint = "(" + objTotal.group1Occurances+ ")"; 
                                listGrpFooter.Add(obj);
                            }
                            else if (groupField == objReport.GroupField2)
                            {
                                dTotal = Common.MyCDbl(objTotal.group2Total);
                                obj = new clsPDFCaption();
                                obj.Left = 1;
                                obj.LengthInChar = 5;
                                obj.strToPrint = "(" + objTotal.group2Occurances + ")";
                                listGrpFooter.Add(obj);
                            }
                            else if (groupField == objReport.GroupField3)
                            {
                                dTotal = Common.MyCDbl(objTotal.group3Total);
                                obj = new clsPDFCaption();
                                obj.Left = 1;
                                obj.LengthInChar = 5;
                                obj.strToPrint = "(" + objTotal.group3Occurances + ")";
                                listGrpFooter.Add(obj);
                            }
                            else if (groupField == objReport.GroupField4)
                            {
                                dTotal = Common.MyCDbl(objTotal.group4Total);
                                obj = new clsPDFCaption();
                                obj.Left = 1;
                                // Only the level-4 count caption sets alignment.
                                obj.alignment = 1;
                                obj.LengthInChar = 5;
                                obj.strToPrint = "(" + objTotal.group4Occurances + ")";
                                listGrpFooter.Add(obj);
                            }

                            String strTotal = "";

                            strTotal = Common.myformat((Common.MyCStr(dTotal)));
                            obj = new clsPDFCaption();
                            obj.Left = rptSetting.pdfX;
                            obj.alignment = 1;
                            obj.LengthInChar = rptSetting.length;
                            obj.strToPrint = strTotal;
                            listGrpFooter.Add(obj);
                        }
                    }
                }

                // The reset comes after the loop so every column's total for this level has been
                // read first.
                this.ResetGroupTotal(groupField);
            }
            objReportpdf.CollGrpFooter  = listGrpFooter;
            objReportpdf.PrintGroupFooter();

        }
        #endregion
    
    }
}
