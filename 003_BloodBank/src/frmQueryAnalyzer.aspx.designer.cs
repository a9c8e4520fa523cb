namespace BloodBank
{
    public partial class frmQueryAnalyzer
    {
        protected global::System.Web.UI.WebControls.LinkButton lnkRefresh;

        protected global::System.Web.UI.WebControls.LinkButton lnkClear;

        protected global::System.Web.UI.WebControls.Label lblStatus;

        protected global::System.Web.UI.WebControls.Label lblquery;
    }
}
