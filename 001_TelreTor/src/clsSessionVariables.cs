/*
 * Key names for report values, where each constant's value equals its own name, so code can refer
 * to the keys without repeating string literals.
 */
namespace TelreTor
{
    public static class clsSessionVariables
    {
        public static string REPORT_COMPANYNAME = "REPORT_COMPANYNAME";
        public static string REPORT_COMPANYADD1 = "REPORT_COMPANYADD1";
        public static string REPORT_COMPANYADD2 = "REPORT_COMPANYADD2";
        public static string REPORT_VERSION = "REPORT_VERSION";
        public static string REPORT_USERNAME = "REPORT_USERNAME";
    }
}
