/*
 * Accumulator for one totalled column, found in collSum by field name: a grand total plus a total
 * and occurrence count per group level, read by the total rows.
 */
namespace TelreTor
{
    internal class clsTotal
    {
        #region Declaration
        public string colName;
        public double grandTotal = 0;
        public double group1Total = 0;
        public double group2Total = 0;
        public double group3Total = 0;
        public double group4Total = 0;
        public int group1Occurances = 0;
        public int group2Occurances = 0;
        public int group3Occurances = 0;
        public int group4Occurances = 0;
        public int TotalGroupOccurances = 0;
        #endregion
    }
}
