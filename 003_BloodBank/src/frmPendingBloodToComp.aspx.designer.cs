namespace BloodBank
{
    public partial class frmPendingBloodToComp
    {
        protected global::System.Web.UI.WebControls.DropDownList days;
        protected global::System.Web.UI.WebControls.TextBox DATEFROM;
        protected global::AjaxControlToolkit.CalendarExtender DATEFROM_CalendarExtender;
        protected global::System.Web.UI.WebControls.TextBox DATETO;
        protected global::AjaxControlToolkit.CalendarExtender DATETO_CalendarExtender;
        protected global::System.Web.UI.WebControls.Button btnShow;
        protected global::System.Web.UI.WebControls.Panel panelUnitInfo;
    }
}
