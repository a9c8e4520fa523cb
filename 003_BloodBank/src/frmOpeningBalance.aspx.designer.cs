namespace BloodBank
{
    public partial class frmOpeningBalance
    {
        protected global::System.Web.UI.WebControls.Literal ErrorMessage;
        protected global::System.Web.UI.WebControls.ValidationSummary RegisterUserValidationSummary;
        protected global::System.Web.UI.WebControls.TextBox txtDate;
        protected global::AjaxControlToolkit.CalendarExtender txtDate_CalendarExtender;
    }
}
