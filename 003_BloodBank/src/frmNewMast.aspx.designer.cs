namespace BloodBank
{
    public partial class frmNewMast
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.TextBox txtTestName;
        protected global::System.Web.UI.WebControls.TextBox txtAccValue;
        protected global::System.Web.UI.WebControls.TextBox txtRegValue;
        protected global::System.Web.UI.WebControls.TextBox txtUser;
        protected global::System.Web.UI.WebControls.TextBox txtCreateDate;
        protected global::AjaxControlToolkit.CalendarExtender txtCreateDate_CalendarExtender;
        protected global::System.Web.UI.WebControls.TextBox txtModUser;
        protected global::System.Web.UI.WebControls.TextBox txtModDate;
        protected global::AjaxControlToolkit.CalendarExtender txtModDate_CalendarExtender;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden testcode;
        protected global::System.Web.UI.WebControls.Button btnOk;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
