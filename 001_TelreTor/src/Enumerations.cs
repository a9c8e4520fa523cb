/*
 * Declares the constant sets shared across the namespace: data kinds, page layouts, compare
 * results, message box kinds, alignment, yes/no, report kinds, report field slots, database
 * engines, object kinds and table write modes. Members without explicit numbers start at 0 and
 * count up in declaration order.
 */
namespace TelreTor
{
    /// <summary>
    /// Storage kinds; unlike DataType below it has dbFloat, while DataType adds input kinds such as
    /// dtCheckBox and dtFlexGrid.
    /// </summary>
    public enum DataBaseType
    {
        dbString,
        dbNumber,
        dbFloat,
        dbDate
    }

    public enum DataType
    {
        dtString,
        dtNumber,
        dtDate,
        dtMultiString,
        dtCheckBox,
        dtComboBox,
        dtFlexGrid,
        dtImage

    }

    

    public enum isReportpdfA4size
    {
        reportA4portrait,
        reportA4landscape,
        reportcustomize
    }

    /// <summary>
    /// Use in compareString PRIDALIN method
    /// </summary>
    public enum PRIDALINCompareStringResult
    {
        /// <summary>
        /// Numbers are explicit, so an int maps back as 0 less, 1 equal, 2 greater; equal is 1, not
        /// 0.
        /// </summary>
        PRIDALINCompareLessThan = 0,
        PRIDALINCompareEqual = 1,
        PRIDALINCompareGreaterThan = 2
    }

    public enum PRIDALINMessageBoxOption
    {
        Information,
        Warning,
        ErrorM,
        Question
    }

    public enum PridalinAlignmentType
    {
        pridalinLeft,
        pridalinRight,
        pridalinCenter
    }

    public enum PridalinYesNo
    {
        Yes,
        No
    }

    public enum PridalinReportType
    {
        /// <summary>
        /// Values are distinct powers of two, so kinds can be combined with | and tested with
        /// &amp;, e.g. Type1 | Type3 gives 5; pridalinNONE is 0, the default, and sets no bit.
        /// </summary>
        pridalinNONE = 0,
        Type1 = 1,
        Type2 = 2,
        Type3 = 4,
        Type4 = 8

    }

    public enum PridalinValueType
    {
        Caption,
        Field

    }

    public enum PRIDALINCrystalRepoDetailField
    {
        /// <summary>
        /// Non is 0 and the default; slots then run 1 to 68: TextField1-20 are 1-20, numField
        /// 21-40, floatField 41-60, grpDescriptionField 61-64, dtField 65-68.
        /// </summary>
        Non,
        TextField1,
        TextField2,
        TextField3,
        TextField4,
        TextField5,
        TextField6,
        TextField7,
        TextField8,
        TextField9,
        TextField10,
        TextField11,
        TextField12,
        TextField13,
        TextField14,
        TextField15,
        TextField16,
        TextField17,
        TextField18,
        TextField19,
        TextField20,
        numField1,
        numField2,
        numField3,
        numField4,
        numField5,
        numField6,
        numField7,
        numField8,
        numField9,
        numField10,
        numField11,
        numField12,
        numField13,
        numField14,
        numField15,
        numField16,
        numField17,
        numField18,
        numField19,
        numField20,
        floatField1,
        floatField2,
        floatField3,
        floatField4,
        floatField5,
        floatField6,
        floatField7,
        floatField8,
        floatField9,
        floatField10,
        floatField11,
        floatField12,
        floatField13,
        floatField14,
        floatField15,
        floatField16,
        floatField17,
        floatField18,
        floatField19,
        floatField20,
        grpDescriptionField1,
        grpDescriptionField2,
        grpDescriptionField3,
        grpDescriptionField4,
        dtField1,
        dtField2,
        dtField3,                
        dtField4
        
    }
  
    public enum PRIDALINCrystaRepoGroupField
    {
        /// <summary>
        /// Non comes last here (value 4), so an unset variable of this type is grpField1, not Non.
        /// </summary>
        grpField1,
        grpField2,
        grpField3,
        grpField4,
        Non
    }

    public enum PridalinPrintDateFormat
    {
        Default
    }

    public enum PridalinDBType
    {
        Access,
        Sql,
        Oracle

    }

    public enum PridalinDbObjectType
    {
        Table,
        View,
        Procedure,
        Trigger,
        PrimaryKey,
        ForeignKey,
        Function,
        UniqueKey

    }

    public enum PridalinUpdateTableType
    {
        Insert,
        Update

    }
}
