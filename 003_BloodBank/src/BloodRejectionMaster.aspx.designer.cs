namespace BloodBank
{
    public partial class BloodRejectionMaster
    {
        protected global::System.Web.UI.WebControls.LinkButton lnlAddNewTest;
        protected global::System.Web.UI.WebControls.LinkButton lnlRefresh;
        protected global::System.Web.UI.WebControls.Panel panelTest;
        protected global::System.Web.UI.WebControls.ImageButton btnSave;
    }
}
