/*
 * Holds one merge column's run for GetMergedValue: the field, the value at the run's first row,
 * the column's position among merge columns, and the run's start row, end row and span.
 */
namespace TelreTor
{
    public class clsMerge
    {
        #region Declaration
        private string fldName;
        private string val;
        private int colindex;
        /// <summary>
        /// -1 marks a span or end row not yet reached; the first self-comparison raises RowSpan to
        /// 0.
        /// </summary>
        private int rowspan = -1;
        private int startrow = -1;
        private int endrow = -1;
        #endregion

        #region Property
        public string FieldName
        {
            get { return fldName; }
            set { fldName = value; }
        }
        public string Value
        {
            get { return val; }
            set { val = value; }
        }
        public int ColumnIndex
        {
            get { return colindex; }
            set { colindex = value; }
        }
        public int RowSpan
        {
            get { return rowspan; }
            set { rowspan = value; }
        }
        public int StartingRow
        {
            get { return startrow; }
            set { startrow = value; }
        }
        public int EndingRow
        {
            get { return endrow; }
            set { endrow = value; }
        }
        #endregion
    }
}
