using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Web.UI;

namespace TelreTor
{
    public class clsPridalinReportSetting
    {
        public clsPridalinReportSetting()
        {
        }
        public enum PridalinFieldType
        {
            String,
            Numeric,
            Date,
        }
        public static bool isGrandTotal = false;
        public string caption;
        public string fieldName;
        public int length;
        public bool _showTotal;
        public double pdfX;
        public double pdfWidth;
        public PridalinAlignmentType alignment;
        PridalinReportType reportType = PridalinReportType.pridalinNONE;
        public PridalinReportType ReportType
        {
            get
            {
                return reportType;
            }
            set
            {
                reportType = value;
            }
        }
        public int colPos = -1;
        public int ColumnPosition
        {
            get
            {
                return colPos;
            }
            set
            {
                colPos = value;
            }
        }
        public bool mergeCol = false;
        public bool MergeColumn
        {
            get
            {
                return mergeCol;
            }
            set
            {
                mergeCol = value;
            }
        }
        public bool showDrCr = false;
        public bool ShowDrCr
        {
            get
            {
                return showDrCr;
            }
            set
            {
                showDrCr = value;
            }
        }
        public bool showTotal
        {
            get
            {
                return _showTotal;
            }
            set
            {
                _showTotal = value;
            }
        }
        bool hideZero = false;
        public bool HideZero
        {
            get
            {
                return hideZero;
            }
            set
            {
                hideZero = value;
            }
        }
        public static System.Data.DataTable GetData(ArrayList coll, string table, string orderBy, string rangeField, PridalinFieldType fieldType, object range1, object range2)
        {
            //build Order By
            string OrderBy = "";
            if (Common.MyLen(orderBy) > 0)
            {
                OrderBy = " Order by " + orderBy;
            }
            //build where clause
            string Where = " where 1=1 ";
            if (Common.MyLen(rangeField) > 0)
            {
                if (fieldType == PridalinFieldType.String)
                {
                    Where = Where + " and " + rangeField + ">='" + (Common.MyCStr(range1) ?? "").Replace("'", "''") + "' and " + rangeField + "<='" + (Common.MyCStr(range2) ?? "").Replace("'", "''") + "'";
                }
                else if (fieldType == PridalinFieldType.Numeric)
                {
                    Where = Where + " and " + rangeField + ">=" + Common.MyCDbl(range1) + " and " + rangeField + "<=" + Common.MyCDbl(range2) + " ";
                }
                else if (fieldType == PridalinFieldType.Date)
                {
                    Where = Where + " and " + rangeField + ">=" + Common.GetDateString(Common.MyCDate(range1)) + " and " + rangeField + "<=" + Common.GetDateString(Common.MyCDate(range2)) + " ";
                }
            }
            string sql = "select * from " + table + " " + Where + " " + OrderBy;
            return Common.GetTable(sql, table);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, string GroupField2, string GroupDescriptionField2, int StartPos, int EndPos)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, GroupField1, GroupDescriptionField1, null, null, GroupField2, GroupDescriptionField2, null, StartPos, EndPos);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, string GroupField2, string GroupDescriptionField2, string GroupField3, string GroupDescriptionField3, int StartPos, int EndPos, bool isCompanyInfo, bool GrandTotal)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, GroupField1, GroupDescriptionField1, null, null, GroupField2, GroupDescriptionField2, null, null, GroupField3, GroupDescriptionField3, StartPos, EndPos, isCompanyInfo, GrandTotal);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, string GroupField2, string GroupDescriptionField2, string GroupField3, string GroupDescriptionField3, string GroupField4, string GroupDescriptionField4, int StartPos, int EndPos, bool isCompanyInfo, bool GrandTotal)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, GroupField1, GroupDescriptionField1, null, null, GroupField2, GroupDescriptionField2, null, null, GroupField3, GroupDescriptionField3, null, null, GroupField4, GroupDescriptionField4, StartPos, EndPos, isCompanyInfo, GrandTotal);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, int StartPos, int EndPos)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, "", "", StartPos, EndPos);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, int StartPos, int EndPos)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, GroupField1, GroupDescriptionField1, null, StartPos, EndPos);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, ArrayList GroupHeader1, int StartPos, int EndPos)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, GroupField1, GroupDescriptionField1, GroupHeader1, null, StartPos, EndPos);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, ArrayList GroupHeader1, ArrayList GroupFooter1, int StartPos, int EndPos)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, GroupField1, GroupDescriptionField1, GroupHeader1, GroupFooter1, "", "", StartPos, EndPos);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, ArrayList GroupHeader1, ArrayList GroupFooter1, string GroupField2, string GroupDescriptionField2, int StartPos, int EndPos)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, GroupField1, GroupDescriptionField1, GroupHeader1, GroupFooter1, GroupField2, GroupDescriptionField2, null, StartPos, EndPos);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, ArrayList GroupHeader1, ArrayList GroupFooter1, string GroupField2, string GroupDescriptionField2, ArrayList GroupHeader2, int StartPos, int EndPos)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, GroupField1, GroupDescriptionField1, GroupHeader1, GroupFooter1, GroupField2, GroupDescriptionField2, GroupHeader2, null, StartPos, EndPos);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, ArrayList GroupHeader1, ArrayList GroupFooter1, string GroupField2, string GroupDescriptionField2, ArrayList GroupHeader2, ArrayList GroupFooter2, int StartPos, int EndPos)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, GroupField1, GroupDescriptionField1, GroupHeader1, GroupFooter1, GroupField2, GroupDescriptionField2, GroupHeader2, GroupFooter2, "", "", StartPos, EndPos,true,true);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, ArrayList GroupHeader1, ArrayList GroupFooter1, string GroupField2, string GroupDescriptionField2, ArrayList GroupHeader2, ArrayList GroupFooter2, string GroupField3, string GroupDescriptionField3, int StartPos, int EndPos, bool isCompanyInfo, bool GrandTotal)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, GroupField1, GroupDescriptionField1, GroupHeader1, GroupFooter1, GroupField2, GroupDescriptionField2, GroupHeader2, GroupFooter2, GroupField3, GroupDescriptionField3, null, StartPos, EndPos, isCompanyInfo, GrandTotal);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, ArrayList GroupHeader1, ArrayList GroupFooter1, string GroupField2, string GroupDescriptionField2, ArrayList GroupHeader2, ArrayList GroupFooter2, string GroupField3, string GroupDescriptionField3, ArrayList GroupHeader3, int StartPos, int EndPos, bool isCompanyInfo, bool GrandTotal)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, GroupField1, GroupDescriptionField1, GroupHeader1, GroupFooter1, GroupField2, GroupDescriptionField2, GroupHeader2, GroupFooter2, GroupField3, GroupDescriptionField3, GroupHeader3, null, StartPos, EndPos, isCompanyInfo, GrandTotal);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, ArrayList GroupHeader1, ArrayList GroupFooter1, string GroupField2, string GroupDescriptionField2, ArrayList GroupHeader2, ArrayList GroupFooter2, string GroupField3, string GroupDescriptionField3, ArrayList GroupHeader3, ArrayList GroupFooter3, int StartPos, int EndPos, bool isCompanyInfo, bool GrandTotal)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, GroupField1, GroupDescriptionField1, GroupHeader1, GroupFooter1, GroupField2, GroupDescriptionField2, GroupHeader2, GroupFooter2, GroupField3, GroupDescriptionField3, GroupHeader3, GroupFooter3, "", "", StartPos, EndPos, isCompanyInfo, GrandTotal);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, ArrayList GroupHeader1, ArrayList GroupFooter1, string GroupField2, string GroupDescriptionField2, ArrayList GroupHeader2, ArrayList GroupFooter2, string GroupField3, string GroupDescriptionField3, ArrayList GroupHeader3, ArrayList GroupFooter3, string GroupField4, string GroupDescriptionField4, int StartPos, int EndPos,bool isCompanyInfo,bool GrandTotal)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, GroupField1, GroupDescriptionField1, GroupHeader1, GroupFooter1, GroupField2, GroupDescriptionField2, GroupHeader2, GroupFooter2, GroupField3, GroupDescriptionField3, GroupHeader3, GroupFooter3, GroupField4, GroupDescriptionField4, null, StartPos, EndPos, isCompanyInfo, GrandTotal);

        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, ArrayList GroupHeader1, ArrayList GroupFooter1, string GroupField2, string GroupDescriptionField2, ArrayList GroupHeader2, ArrayList GroupFooter2, string GroupField3, string GroupDescriptionField3, ArrayList GroupHeader3, ArrayList GroupFooter3, string GroupField4, string GroupDescriptionField4, ArrayList GroupHeader4, int StartPos, int EndPos, bool isCompanyInfo, bool GrandTotal)
        {
            return ShowReportOutput(reportType, reportID, Coll, dt, caption, HeaderColl, FooterColl, GroupField1, GroupDescriptionField1, GroupHeader1, GroupFooter1, GroupField2, GroupDescriptionField2, GroupHeader2, GroupFooter2, GroupField3, GroupDescriptionField3, GroupHeader3, GroupFooter3, GroupField4, GroupDescriptionField4, GroupHeader4, null, StartPos, EndPos, isCompanyInfo, GrandTotal);
        }
        public static StringBuilder ShowReportOutput(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, ArrayList GroupHeader1, ArrayList GroupFooter1, string GroupField2, string GroupDescriptionField2, ArrayList GroupHeader2, ArrayList GroupFooter2, string GroupField3, string GroupDescriptionField3, ArrayList GroupHeader3, ArrayList GroupFooter3, string GroupField4, string GroupDescriptionField4, ArrayList GroupHeader4, ArrayList GroupFooter4, int StartPos, int EndPos,bool isCompanyInfo,bool GrandTotal)
        {
            clsPridalinReport objReport = new clsPridalinReport();
            objReport.Caption = caption;
            objReport.ReportID = reportID;

            ArrayList PridalinReport = new ArrayList();
            isGrandTotal = GrandTotal;
            int p = 0;
            foreach (clsPridalinReportSetting obj in Coll)
            {
                if (obj.length > 0)
                {
                    clsPridalinReportSetting objNew = new clsPridalinReportSetting();
                    objNew.caption = obj.caption;
                    objNew.ColumnPosition = obj.ColumnPosition;
                    objNew.fieldName = obj.fieldName;
                    objNew.length = obj.length;
                    objNew.ReportType = obj.ReportType;
                    objNew.showTotal = obj.showTotal;
                    objNew.MergeColumn = obj.MergeColumn;
                    objNew.ShowDrCr = obj.ShowDrCr;
                    objNew.HideZero = obj.HideZero;
                    PridalinReport.Add(objNew);
                    p += 1;
                }
            }
            p = 0;
            int k = 0;
            while (p < PridalinReport.Count)
            {
                clsPridalinReportSetting obj = (clsPridalinReportSetting)PridalinReport[p];
                int colPos = obj.ColumnPosition;
                while (p < PridalinReport.Count && colPos == obj.ColumnPosition && colPos != -1)
                {
                    obj.ColumnPosition = k;
                    p += 1;
                    if (p >= PridalinReport.Count)
                    {
                        break;
                    }
                    obj = (clsPridalinReportSetting)PridalinReport[p];
                }
                k += 1;
            }
            //used for Groups
            objReport.collFooter = FooterColl;
            objReport.collHeader = HeaderColl;
            objReport.collHeadSet = PridalinReport;

            objReport.GroupField1 = GroupField1;
            objReport.GroupDescriptionField1 = GroupDescriptionField1;
            objReport.GroupHeader1 = GroupHeader1;
            objReport.GroupFooter1 = GroupFooter1;
            objReport.GroupField2 = GroupField2;
            objReport.GroupDescriptionField2 = GroupDescriptionField2;
            objReport.GroupHeader2 = GroupHeader2;
            objReport.GroupFooter2 = GroupFooter2;
            objReport.GroupField3 = GroupField3;
            objReport.GroupDescriptionField3 = GroupDescriptionField3;
            objReport.GroupHeader3 = GroupHeader3;
            objReport.GroupFooter3 = GroupFooter3;
            objReport.GroupField4 = GroupField4;
            objReport.GroupDescriptionField4 = GroupDescriptionField4;
            objReport.GroupHeader4 = GroupHeader4;
            objReport.GroupFooter4 = GroupFooter4;

            objReport.tb = dt;
            return HTMLPreview(objReport, StartPos, EndPos, isCompanyInfo);
        }
#if CLASSEPDFPLUS // needs ClassePDFplus.clsPDFCreator, which no registry serves (see README)
        public static void ShowReportOutputPDF(string reportType, string reportID, ArrayList Coll, System.Data.DataTable dt, string caption, ArrayList HeaderColl, ArrayList FooterColl, string GroupField1, string GroupDescriptionField1, ArrayList GroupHeader1, ArrayList GroupFooter1, string GroupField2, string GroupDescriptionField2, ArrayList GroupHeader2, ArrayList GroupFooter2, string GroupField3, string GroupDescriptionField3, ArrayList GroupHeader3, ArrayList GroupFooter3, string GroupField4, string GroupDescriptionField4, ArrayList GroupHeader4, ArrayList GroupFooter4, bool isCompanyInfo, bool GrandTotal)
        {
            clsPridalinReport objReport = new clsPridalinReport();
            objReport.Caption = caption;
            objReport.ReportID = reportID;

            ArrayList PridalinReport = new ArrayList();
            int p = 0;
            double totWidth = 0;
            isGrandTotal = GrandTotal;
            foreach (clsPridalinReportSetting obj in Coll)
            {
                if (obj.length > 0)
                {
                    clsPridalinReportSetting objNew = new clsPridalinReportSetting();
                    objNew.caption = obj.caption;
                    objNew.ColumnPosition = obj.ColumnPosition;
                    objNew.fieldName = obj.fieldName;
                    objNew.length = obj.length;
                    objNew.pdfX = totWidth;
                    objNew.pdfWidth = objNew.length * 0.18;
                    System.Type objType = dt.Columns[obj.fieldName].DataType;
                    if (objType.Name == "Double" || objType.Name == "Int32" || objType.Name == "Byte" || objType.Name == "Single" || objType.Name == "Int64" || objType.Name == "Int16" || objType.Name == "Decimal")
                    {
                        objNew.alignment = PridalinAlignmentType.pridalinRight;
                    }
                    else
                    {
                        objNew.alignment = PridalinAlignmentType.pridalinLeft;
                    }

                    objNew.ReportType = obj.ReportType;
                    objNew.showTotal = obj.showTotal;
                    objNew.MergeColumn = obj.MergeColumn;
                    objNew.ShowDrCr = obj.ShowDrCr;
                    objNew.HideZero = obj.HideZero;
                    PridalinReport.Add(objNew);
                    totWidth += objNew.pdfWidth + 0.1;
                    p += 1;
                }
            }
            //Following loop will group the columns together
            //for example, if two fields have position 1 and one has position 2
            //then all three columns will get position 0 and 1
            p = 0;
            int k = 0;
            while (p < PridalinReport.Count)
            {
                clsPridalinReportSetting obj = (clsPridalinReportSetting)PridalinReport[p];
                int colPos = obj.ColumnPosition;
                while (p < PridalinReport.Count && colPos == obj.ColumnPosition && colPos != -1)
                {
                    obj.ColumnPosition = k;
                    p += 1;
                    if (p >= PridalinReport.Count)
                    {
                        break;
                    }
                    obj = (clsPridalinReportSetting)PridalinReport[p];
                }
                k += 1;
            }

            objReport.collFooter = FooterColl;
            objReport.collHeader = HeaderColl;
            objReport.collHeadSet = PridalinReport;

            objReport.GroupField1 = GroupField1;
            objReport.GroupDescriptionField1 = GroupDescriptionField1;
            objReport.GroupHeader1 = GroupHeader1;
            objReport.GroupFooter1 = GroupFooter1;
            objReport.GroupField2 = GroupField2;
            objReport.GroupDescriptionField2 = GroupDescriptionField2;
            objReport.GroupHeader2 = GroupHeader2;
            objReport.GroupFooter2 = GroupFooter2;
            objReport.GroupField3 = GroupField3;
            objReport.GroupDescriptionField3 = GroupDescriptionField3;
            objReport.GroupHeader3 = GroupHeader3;
            objReport.GroupFooter3 = GroupFooter3;
            objReport.GroupField4 = GroupField4;
            objReport.GroupDescriptionField4 = GroupDescriptionField4;
            objReport.GroupHeader4 = GroupHeader4;
            objReport.GroupFooter4 = GroupFooter4;

            objReport.tb = dt;
            clsReportWriterPDF objRPW = new clsReportWriterPDF(objReport);
            objRPW.Print(isCompanyInfo);
        }
#endif
        private static System.Data.DataTable GetDataOfSelectedRange(System.Data.DataTable dtDataTable, int stPos, int EPos)
        {
            System.Data.DataTable dt = dtDataTable.Clone();
            if (dtDataTable.Rows.Count < EPos)
            {
                EPos = dtDataTable.Rows.Count;
            }
            int j = 0;
            for (int i = stPos; i <= EPos; i++)
            {
                j = i - 1;
                dt.ImportRow(dtDataTable.Rows[j]);
            }
            return dt;
        }
        public static void AddRep(ArrayList Coll, string Caption, string FieldName, int Length, bool showTotal)
        {
            AddRep(Coll, Caption, FieldName, Length, showTotal, PridalinReportType.pridalinNONE);
        }
        public static void AddRep(ArrayList Coll, string Caption, string FieldName, int Length, bool showTotal,bool showDrCr,bool hideZero)
        {
            AddRep(Coll, Caption, FieldName, Length, showTotal, PridalinReportType.pridalinNONE, false, showDrCr, hideZero);
        }
        public static void AddRep(ArrayList Coll, string Caption, string FieldName, int Length, bool showTotal, bool mergeColumn)
        {
            AddRep(Coll, Caption, FieldName, Length, showTotal, PridalinReportType.pridalinNONE, mergeColumn);
        }
        public static void AddRep(ArrayList Coll, string Caption, string FieldName, int Length, bool showTotal, PridalinReportType reportType, bool mergeColumn)
        {
            AddRep(Coll, Caption, FieldName, Length, showTotal, reportType, -1, mergeColumn);
        }
        public static void AddRep(ArrayList Coll, string Caption, string FieldName, int Length, bool showTotal, PridalinReportType reportType, bool mergeColumn, bool showDrCr)
        {
            AddRep(Coll, Caption, FieldName, Length, showTotal, reportType, -1, mergeColumn, showDrCr);
        }
        public static void AddRep(ArrayList Coll, string Caption, string FieldName, int Length, bool showTotal, PridalinReportType reportType, bool mergeColumn, bool showDrCr, bool hideZero)
        {
            AddRep(Coll, Caption, FieldName, Length, showTotal, reportType, -1, mergeColumn, showDrCr, hideZero);
        }
        public static void AddRep(ArrayList Coll, string Caption, string FieldName, int Length, bool showTotal, PridalinReportType reportType)
        {
            AddRep(Coll, Caption, FieldName, Length, showTotal, reportType,-1);
        }
        public static void AddRep(ArrayList Coll, string Caption, string FieldName, int Length, bool showTotal, int columnPosition)
        {
            AddRep(Coll, Caption, FieldName, Length, showTotal, PridalinReportType.pridalinNONE, columnPosition);
        }
        public static void AddRep(ArrayList Coll, string Caption, string FieldName, int Length, bool showTotal, int columnPosition,bool mergeColumn)
        {
            AddRep(Coll, Caption, FieldName, Length, showTotal, PridalinReportType.pridalinNONE, columnPosition, mergeColumn);
        }
        public static void AddRep(ArrayList Coll, string Caption, string FieldName, int Length, bool showTotal, PridalinReportType reportType, int columnPosition)
        {
            AddRep(Coll, Caption, FieldName, Length, showTotal, reportType, columnPosition,false);
        }
        public static void AddRep(ArrayList Coll, string Caption, string FieldName, int Length, bool showTotal, PridalinReportType reportType, int columnPosition,bool mergeColumn)
        {
            AddRep(Coll, Caption, FieldName, Length, showTotal, reportType, columnPosition, mergeColumn, false);
        }
        public static void AddRep(ArrayList Coll, string Caption, string FieldName, int Length, bool showTotal, PridalinReportType reportType, int columnPosition, bool mergeColumn, bool showDrCr)
        {
            AddRep(Coll, Caption, FieldName, Length, showTotal, reportType, columnPosition, mergeColumn, showDrCr,false);
        }
        public static void AddRep(ArrayList Coll, string Caption, string FieldName, int Length, bool showTotal, PridalinReportType reportType, int columnPosition, bool mergeColumn, bool showDrCr,bool hideZero)
        {
            clsPridalinReportSetting obj = new clsPridalinReportSetting();
            obj.caption = Caption;
            obj.fieldName = FieldName;
            obj.length = Length;
            obj.showTotal = showTotal;
            obj.ReportType = reportType;
            obj.MergeColumn = mergeColumn;
            obj.ShowDrCr = showDrCr;
            obj.HideZero = hideZero;
            if (columnPosition > -1)
            {
                obj.ColumnPosition = columnPosition;
            }
            else
            {
                if (Coll.Count > 0)
                {
                    clsPridalinReportSetting obj2 = (clsPridalinReportSetting)Coll[Coll.Count - 1];
                    obj.ColumnPosition = obj2.ColumnPosition + 1;
                }
                else
                {
                    obj.ColumnPosition = 0;
                }
            }
            Coll.Add(obj);
        }
        static System.Text.StringBuilder HTMLPreview(clsPridalinReport objPridalinReport, int StartPos, int EndPos, bool isComapanyInfo)
        {

            clsHTML objHTML = new clsHTML(objPridalinReport);
            return objHTML.Print(StartPos, EndPos, isComapanyInfo);

        }
        public static void AddHeaderFooter(ArrayList GroupHeaderFooter, int lineNumber, int column, int length, PridalinValueType valueType, string value)
        {
            clsHeaderFooter obj = new clsHeaderFooter(lineNumber, column, length, valueType, value);
            int oldLength = 0;
            ArrayList collHeaderFooter = null;
            Hashtable htHeaderFooter = null;
            if (GroupHeaderFooter.Count > 0)
            {
                collHeaderFooter = (ArrayList)GroupHeaderFooter[0];
                if (GroupHeaderFooter.Count > 1)
                {
                    htHeaderFooter = (Hashtable)GroupHeaderFooter[1];
                }
                else
                {
                    htHeaderFooter = new Hashtable();
                }
            }
            else
            {
                collHeaderFooter = new ArrayList();
                htHeaderFooter = new Hashtable();
                GroupHeaderFooter.Add(collHeaderFooter);
                GroupHeaderFooter.Add(htHeaderFooter);
            }
            if (htHeaderFooter.ContainsKey(column))
            {
                oldLength = (int)htHeaderFooter[column];
                htHeaderFooter.Remove(column);
            }
            if (length > oldLength)
            {
                foreach (clsHeaderFooter o in collHeaderFooter)
                {
                    if (o.Column == column)
                    {
                        o.Length = length;
                    }
                }
            }
            else if (length < oldLength)
            {
                obj.Length = oldLength;
                length = oldLength;
            }
            collHeaderFooter.Add(obj);
            htHeaderFooter.Add(column, length);
        }
    }
}
