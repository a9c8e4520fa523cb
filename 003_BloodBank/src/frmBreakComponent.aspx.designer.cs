namespace BloodBank
{
    public partial class frmBreakComponent
    {
        protected global::System.Web.UI.WebControls.DropDownList days;

        protected global::System.Web.UI.WebControls.TextBox DATEFROM;

        protected global::AjaxControlToolkit.CalendarExtender DATEFROM_CalendarExtender;

        protected global::System.Web.UI.WebControls.TextBox DATETO;

        protected global::AjaxControlToolkit.CalendarExtender DATETO_CalendarExtender;

        protected global::System.Web.UI.WebControls.Button btnShow;

        protected global::System.Web.UI.WebControls.Button btnAddNew;

        protected global::System.Web.UI.WebControls.Panel panelbrkComp;
    }
}
