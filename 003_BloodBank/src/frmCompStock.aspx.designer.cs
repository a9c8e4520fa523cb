namespace BloodBank
{
    public partial class frmCompStock
    {
        protected global::System.Web.UI.WebControls.TextBox txtUnitNo;
        protected global::System.Web.UI.WebControls.TextBox txtblgroup;
        protected global::System.Web.UI.WebControls.TextBox txtCompName;
        protected global::System.Web.UI.WebControls.TextBox txtCollDate;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::AjaxControlToolkit.CalendarExtender txtCollDate_CalendarExtender;
        protected global::System.Web.UI.WebControls.TextBox txtExpDate;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::AjaxControlToolkit.CalendarExtender txtExpDate_CalendarExtender;
        protected global::System.Web.UI.WebControls.TextBox txtAvailQty;
        protected global::System.Web.UI.WebControls.TextBox txtCompDate;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
        protected global::AjaxControlToolkit.CalendarExtender txtCompDate_CalendarExtender;
        protected global::System.Web.UI.WebControls.Panel panelCompDetail;
    }
}
