namespace BloodBank
{
    public partial class frmBloodRequest
    {
        protected global::System.Web.UI.WebControls.HiddenField HidDefaultQty;
        protected global::System.Web.UI.WebControls.CheckBox chkRequestOthHospital;
        protected global::System.Web.UI.WebControls.TextBox txtHospitalname;
        protected global::System.Web.UI.WebControls.ImageButton imgBtnNewHospital;
        protected global::System.Web.UI.WebControls.TextBox txtRequestNo;
        protected global::System.Web.UI.WebControls.TextBox txtRequestDate;
        protected global::AjaxControlToolkit.CalendarExtender txtRequestDate_CalendarExtender;
        protected global::System.Web.UI.WebControls.TextBox txtIPDNo;
        protected global::System.Web.UI.WebControls.TextBox txtPatName;
        protected global::System.Web.UI.WebControls.TextBox txtMNreqNo;
        protected global::System.Web.UI.WebControls.RadioButton radMale;
        protected global::System.Web.UI.WebControls.RadioButton radFemale;
        protected global::System.Web.UI.WebControls.TextBox txtAge;
        protected global::System.Web.UI.WebControls.DropDownList drpBLGroup;
        protected global::System.Web.UI.WebControls.TextBox txtRoomNo;
        protected global::System.Web.UI.WebControls.DropDownList drpRhtype;
        protected global::System.Web.UI.WebControls.DropDownList drpMBLGroup;
        protected global::System.Web.UI.WebControls.TextBox txtRefferBy;
        protected global::System.Web.UI.WebControls.TextBox txtRequiredate;
        protected global::AjaxControlToolkit.CalendarExtender txtRequiredate_CalendarExtender;
        protected global::System.Web.UI.WebControls.DropDownList drpReqComp;
        protected global::System.Web.UI.WebControls.TextBox txtNoOfUnit;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
        protected global::System.Web.UI.WebControls.TextBox txtReqQty;
        protected global::System.Web.UI.WebControls.TextBox txtEncodedBy;
        protected global::System.Web.UI.WebControls.TextBox txtEncodeDate;
        protected global::AjaxControlToolkit.CalendarExtender txtEncodeDate_CalendarExtender;
        protected global::System.Web.UI.WebControls.TextBox txtChangeBy;
        protected global::System.Web.UI.WebControls.TextBox txtChangeDate;
        protected global::AjaxControlToolkit.CalendarExtender txtChangeDate_CalendarExtender;
        protected global::System.Web.UI.WebControls.ImageButton btnSave;
    }
}
