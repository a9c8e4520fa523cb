namespace BloodBank
{
    public partial class DonarTypeMaster
    {
        protected global::System.Web.UI.WebControls.GridView DonarTypeGridView;
        protected global::System.Web.UI.WebControls.TextBox txtCode;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.CheckBox chkstatus;
        protected global::System.Web.UI.WebControls.TextBox txtencode;
        protected global::System.Web.UI.WebControls.TextBox txtencodedate;
        protected global::AjaxControlToolkit.CalendarExtender txtencodedate_CalendarExtender;
        protected global::System.Web.UI.WebControls.TextBox txtlast;
        protected global::System.Web.UI.WebControls.TextBox txtlastdate;
        protected global::AjaxControlToolkit.CalendarExtender txtlastdate_CalendarExtender;
        protected global::System.Web.UI.WebControls.ImageButton btnSave;
    }
}
