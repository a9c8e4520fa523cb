using System;
using System.Data;
using System.Text;
using System.Collections;

namespace TelreTor
{
    /// <summary>
    /// This is the base class that will be overridden by the child. This will have the common variables that would be used by the child classes.
    /// </summary>
    public abstract class clsPridalinPrint
    {
        /// <summary>
        /// Pointer to the report object. Contains all the information reqd. for printing purpose.
        /// </summary>
        protected clsPridalinReport objReport;
        /// <summary>
        /// Row Number in the data table that is being printed
        /// </summary>
        protected int rowNum = 0;

        protected int prevRowNum = 0;
        /// <summary>
        /// A collection of sum columns. The value of these will be calculated through the print call. The are of the used class is under clsTotal
        /// </summary>
        public Hashtable collSum = new Hashtable();

        /// <summary>
        /// Page no that was last printed
        /// </summary>
        protected int pageNo = 0;

        /// <summary>
        /// This is the entire data string that is to be printed.
        /// </summary>
        public StringBuilder Data = new StringBuilder();

        /// <summary>
        /// This will hold the collection of the columns that have the property of MergeColumn flag set to true.
        /// While merging the merged column is blanked out.
        /// </summary>
        protected Hashtable collMergeCollection = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="report">Reference object for the report.</param>
        public clsPridalinPrint(clsPridalinReport report)
        {
            objReport = report;
        }
        /// <summary>
        /// This procedure will total the column values by the groups defined and the grand total.
        /// </summary>
        /// <param name="fieldName">Name of the column</param>
        public virtual void SumValue(string fieldName)
        {
            DataRow row = objReport.tb.Rows[rowNum];


            double val = Common.MyCDbl(row[fieldName]);

            clsTotal sub = (clsTotal)collSum[fieldName];
            sub.grandTotal = sub.grandTotal + val;

            sub.group1Total = sub.group1Total + val;
            sub.group2Total = sub.group2Total + val;
            sub.group3Total = sub.group3Total + val;
            sub.group4Total = sub.group4Total + val;

            sub.group1Occurances = sub.group1Occurances + 1;
            sub.group2Occurances = sub.group2Occurances + 1;
            sub.group3Occurances = sub.group3Occurances + 1;
            sub.group4Occurances = sub.group4Occurances + 1;

            sub.TotalGroupOccurances = sub.TotalGroupOccurances + 1;
        }
        /// <summary>
        /// This property does what the name suggests.
        /// </summary>
        public int RecordNumber
        {
            get { return rowNum; }
            set { rowNum = value; }
        }
        /// <summary>
        /// This property does what the name suggests.
        /// </summary>
        public int NumberOfRecords
        {
            get { return objReport.tb.Rows.Count; }
        }
        /// <summary>
        /// This will set the initial values before the start of the print.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument_BeginPrint(System.Object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            collMergeCollection = new Hashtable(objReport.collHeadSet.Count);
            foreach (clsPridalinReportSetting obj in objReport.collHeadSet)
            {
                if (obj.MergeColumn)
                    collMergeCollection.Add(obj.fieldName, "");
            }
            prevRowNum = 0;
            rowNum = 0;
            pageNo = 0;
            collSum.Clear();
        }
        /// <summary>
        /// This will do the necessary operation to print the group footer.
        /// </summary>
        /// <param name="groupFooter">Collection of the columns</param>
        public virtual void PrintGroupFooter(ArrayList groupFooter) { }
        public virtual void PrintGroupFooter(string prevGroup1, string prevGroup2, string prevGroup3, string prevGroup4)
        {
            
            prevGroup1=Common.MyCStr(prevGroup1);
            prevGroup2=Common.MyCStr(prevGroup2);
            prevGroup3=Common.MyCStr(prevGroup3);
            prevGroup4=Common.MyCStr(prevGroup4);

            DataRow dr = objReport.tb.Rows[rowNum];

            if (Common.MyLen(objReport.GroupField1) > 0 && string.Compare(Common.MyCStr(dr[objReport.GroupField1]), prevGroup1)!=0)
            {
                if (Common.MyLen(objReport.GroupField4) > 0)
                {
                    PrintGroupTotalRow(objReport.GroupField4);
                    PrintGroupFooter(objReport.GroupFooter4);

                }
                if (Common.MyLen(objReport.GroupField3) > 0)
                {
                    PrintGroupTotalRow(objReport.GroupField3);
                    PrintGroupFooter(objReport.GroupFooter3);
                }
                if (Common.MyLen(objReport.GroupField2) > 0)
                {
                    PrintGroupTotalRow(objReport.GroupField2);
                    PrintGroupFooter(objReport.GroupFooter2);
                }
             
                PrintGroupTotalRow(objReport.GroupField1);
                PrintGroupFooter(objReport.GroupFooter1);

            }
            else if (Common.MyLen(objReport.GroupField2) > 0 && string.Compare(Common.MyCStr(dr[objReport.GroupField2]), prevGroup2)!=0)
            {

                if (Common.MyLen(objReport.GroupField4) > 0)
                {
                    PrintGroupTotalRow(objReport.GroupField4);
                    PrintGroupFooter(objReport.GroupFooter4);

                }
                if (Common.MyLen(objReport.GroupField3) > 0)
                {
                    PrintGroupTotalRow(objReport.GroupField3);
                    PrintGroupFooter(objReport.GroupFooter3);
                }

                PrintGroupTotalRow(objReport.GroupField2);
                PrintGroupFooter(objReport.GroupFooter2);
            }
            else if (Common.MyLen(objReport.GroupField3) > 0 && string.Compare( Common.MyCStr(dr[objReport.GroupField3]),prevGroup3)!=0)
            {
                if (Common.MyLen(objReport.GroupField4) > 0)
                {
                    PrintGroupTotalRow(objReport.GroupField4);
                    PrintGroupFooter(objReport.GroupFooter4);
                }
                PrintGroupTotalRow(objReport.GroupField3);
                PrintGroupFooter(objReport.GroupFooter3);
            }
            else if (Common.MyLen(objReport.GroupField4) > 0 && string.Compare( Common.MyCStr(dr[objReport.GroupField4]),prevGroup4)!=0)
            {
                PrintGroupTotalRow(objReport.GroupField4);
                PrintGroupFooter(objReport.GroupFooter4);
            }
        }
        /// <summary>
        /// This will do the necessary operation to print the total row
        /// </summary>
        /// <param name="groupField">Current group name</param>
        public virtual void PrintGroupTotalRow(string groupField) { }
        /// <summary>
        /// This will do the necessary operation to print the report total.
        /// </summary>
        public virtual void PrintReportTotal() { }

        public virtual bool GroupCondition(string prevGroup1, string prevGroup2, string prevGroup3, string prevGroup4)
        {
            prevGroup1 = Common.MyCStr( prevGroup1);
            prevGroup2 = Common.MyCStr( prevGroup2);
            prevGroup3 = Common.MyCStr( prevGroup3);
            prevGroup4 = Common.MyCStr( prevGroup4);

            DataRow dr = objReport.tb.Rows[rowNum];

            clsPridalinReportSetting repSetting; 

            if (Common.MyLen(objReport.GroupField1) > 0 && string.Compare(Common.MyCStr(dr[objReport.GroupField1]).Trim(), prevGroup1.Trim(), true) != 0)
            {

                if (collMergeCollection != null)
                {
                    foreach (Object objReportSetting in objReport.collHeadSet)
                    {
                        repSetting = (clsPridalinReportSetting)objReportSetting;
                        if (repSetting.MergeColumn)
                        {
                            collMergeCollection[repSetting.fieldName] = "";
                        }
                    }
                }
                return false;
            }
            else if (Common.MyLen(objReport.GroupField2) > 0 && string.Compare(Common.MyCStr(dr[objReport.GroupField2]).Trim(), prevGroup2.Trim(), true) != 0)
            {

                if (collMergeCollection != null)
                {
                    foreach (Object objReportSetting in objReport.collHeadSet)
                    {
                        repSetting = (clsPridalinReportSetting)objReportSetting;
                        if (repSetting.MergeColumn)
                        {
                            collMergeCollection[repSetting.fieldName] = "";
                        }
                    }
                }
                return false;
            }
            else if (Common.MyLen(objReport.GroupField3) > 0 && string.Compare(Common.MyCStr(dr[objReport.GroupField3]).Trim(), prevGroup3.Trim(), true) != 0)
            {
                if (collMergeCollection != null)
                {
                    foreach (Object objReportSetting in objReport.collHeadSet)
                    {
                        repSetting = (clsPridalinReportSetting)objReportSetting;
                        if (repSetting.MergeColumn)
                        {
                            collMergeCollection[repSetting.fieldName] = "";
                        }
                    }
                }
                return false;
            }
            else if (Common.MyLen(objReport.GroupField4) > 0 && string.Compare(Common.MyCStr(dr[objReport.GroupField4]).Trim(), prevGroup4.Trim(), true) != 0)
            {
                if (collMergeCollection != null)
                {
                    foreach (Object objReportSetting in objReport.collHeadSet)
                    {
                        repSetting = (clsPridalinReportSetting)objReportSetting;
                        if (repSetting.MergeColumn)
                        {
                            collMergeCollection[repSetting.fieldName] = "";
                        }
                    }
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// This will reset the group total and occurances seperately for all the group and also for the grand total.
        /// </summary>
        /// <param name="groupField">Current group name</param>
        public virtual void ResetGroupTotal(string groupField)
        {
            clsTotal clsSubT;
            foreach (DictionaryEntry entry in collSum)
            {
                clsSubT = (clsTotal)entry.Value;

                if (groupField == objReport.GroupField1)
                {
                    clsSubT.group1Total = 0;
                    clsSubT.group2Total = 0;
                    clsSubT.group3Total = 0;
                    clsSubT.group4Total = 0;

                    clsSubT.group1Occurances = 0;
                    clsSubT.group2Occurances = 0;
                    clsSubT.group3Occurances = 0;
                    clsSubT.group4Occurances = 0;
                }
                else if (groupField == objReport.GroupField2)
                {
                    clsSubT.group2Total = 0;
                    clsSubT.group3Total = 0;
                    clsSubT.group4Total = 0;

                    clsSubT.group2Occurances = 0;
                    clsSubT.group3Occurances = 0;
                    clsSubT.group4Occurances = 0;
                }
                else if (groupField == objReport.GroupField3)
                {
                    clsSubT.group3Total = 0;
                    clsSubT.group4Total = 0;

                    clsSubT.group3Occurances = 0;
                    clsSubT.group4Occurances = 0;
                }
                else if (groupField == objReport.GroupField4)
                {
                    clsSubT.group4Total = 0;

                    clsSubT.group4Occurances = 0;
                }
            }
        }
        /// <summary>
        /// This will set the necessary colmaintain for the print.
        /// </summary>
        public virtual void setSumColl()
        {
            clsTotal clsSubT;
            foreach (clsPridalinReportSetting reportobject in objReport.collHeadSet)
            {
                if (reportobject.showTotal && reportobject.length > 0) {
                    if (!collSum.ContainsKey(reportobject.fieldName)) {
                        clsSubT = new clsTotal();
                        clsSubT.colName = reportobject.fieldName;
                        collSum.Add(reportobject.fieldName, clsSubT);
                    }
                }
            }
        }
    }
}
