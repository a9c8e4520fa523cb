namespace BloodBank
{
    public partial class frmCrossMatchDetail
    {
        protected global::System.Web.UI.WebControls.HiddenField blcode;
        protected global::System.Web.UI.WebControls.HiddenField compcode;
        protected global::System.Web.UI.WebControls.TextBox txtReqNo;
        protected global::System.Web.UI.WebControls.ImageButton imgSearchReqNo;
        protected global::System.Web.UI.WebControls.TextBox txtReqDate;
        protected global::AjaxControlToolkit.CalendarExtender txtReqDate_CalendarExtender;
        protected global::System.Web.UI.WebControls.TextBox txtUnitNo;
        protected global::System.Web.UI.WebControls.ImageButton imgSearchForDonar;
        protected global::System.Web.UI.WebControls.TextBox txtPatName;
        protected global::System.Web.UI.WebControls.TextBox txtBLGroup;
        protected global::System.Web.UI.WebControls.TextBox txtRefferBy;
        protected global::System.Web.UI.WebControls.ImageButton imgReferdBy;
        protected global::System.Web.UI.WebControls.TextBox drpReqComp;
        protected global::System.Web.UI.WebControls.TextBox txtcrossMatchBy;
        protected global::System.Web.UI.WebControls.TextBox txtUnits;
        protected global::System.Web.UI.WebControls.TextBox txtReqQty;
        protected global::System.Web.UI.WebControls.Panel pnlCrsMatchDtl;
        protected global::System.Web.UI.WebControls.TextBox txtEncodeBy;
        protected global::System.Web.UI.WebControls.TextBox txtEncodeDate;
        protected global::AjaxControlToolkit.CalendarExtender txtEncodeDate_CalendarExtender;
        protected global::System.Web.UI.WebControls.TextBox txtChangeBy;
        protected global::System.Web.UI.WebControls.TextBox txtChangeDate;
        protected global::AjaxControlToolkit.CalendarExtender txtChangeDate_CalendarExtender;
        protected global::System.Web.UI.WebControls.RadioButton rdoAccepted;
        protected global::System.Web.UI.WebControls.RadioButton rdoReject;
        protected global::System.Web.UI.WebControls.ImageButton btnSave;
    }
}
