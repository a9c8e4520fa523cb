namespace BloodBank
{
    public partial class DonarRegistration
    {
        protected global::System.Web.UI.WebControls.HiddenField CheckNew;
        protected global::System.Web.UI.WebControls.TextBox txtDonation;
        protected global::System.Web.UI.WebControls.TextBox txtDonar;
        protected global::System.Web.UI.WebControls.TextBox txtDonarName;
        protected global::System.Web.UI.WebControls.TextBox txtdonDate;
        protected global::AjaxControlToolkit.CalendarExtender txtIDate_CalendarExtender;
        protected global::System.Web.UI.WebControls.TextBox txtGuardian;
        protected global::AjaxControlToolkit.TabContainer TabContainer1;
        protected global::AjaxControlToolkit.TabPanel TabPanel1;
        protected global::System.Web.UI.WebControls.DropDownList txtDonarTyp;
        protected global::System.Web.UI.WebControls.DropDownList DrpSex;
        protected global::System.Web.UI.WebControls.TextBox txtDOB;
        protected global::AjaxControlToolkit.CalendarExtender TextBox2_CalendarExtender;
        protected global::System.Web.UI.WebControls.TextBox txtAge;
        protected global::System.Web.UI.WebControls.DropDownList txtBLGroup;
        protected global::System.Web.UI.WebControls.TextBox txtMobileNO;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rexNumber;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtEmergencyContact;
        protected global::System.Web.UI.WebControls.TextBox txtAdd1;
        protected global::System.Web.UI.WebControls.TextBox txtAdd2;
        protected global::System.Web.UI.WebControls.TextBox txtLcity;
        protected global::System.Web.UI.WebControls.TextBox txtLState;
        protected global::System.Web.UI.WebControls.TextBox txtLCountry;
        protected global::System.Web.UI.WebControls.TextBox txtLphoneRes;
        protected global::System.Web.UI.WebControls.TextBox txtLphoneOff;
        protected global::System.Web.UI.WebControls.TextBox txtLPin;
        protected global::System.Web.UI.WebControls.TextBox txtPAdd1;
        protected global::System.Web.UI.WebControls.TextBox txtPAdd2;
        protected global::System.Web.UI.WebControls.TextBox txtPcity;
        protected global::System.Web.UI.WebControls.TextBox txtPState;
        protected global::System.Web.UI.WebControls.TextBox txtPcountry;
        protected global::System.Web.UI.WebControls.TextBox txtPhoneRes;
        protected global::System.Web.UI.WebControls.TextBox txtPhoneOff;
        protected global::System.Web.UI.WebControls.TextBox txtPPin;
        protected global::AjaxControlToolkit.TabPanel TabPanel2;
        protected global::System.Web.UI.WebControls.TextBox txtPulseValue;
        protected global::System.Web.UI.WebControls.TextBox txtPluseUnit;
        protected global::System.Web.UI.WebControls.TextBox txtTempValue;
        protected global::System.Web.UI.WebControls.TextBox txtTempUnit;
        protected global::System.Web.UI.WebControls.TextBox txtweightValue;
        protected global::System.Web.UI.WebControls.TextBox txtweightUnit;
        protected global::System.Web.UI.WebControls.TextBox txtBPVlaue;
        protected global::System.Web.UI.WebControls.TextBox txtBPUnit;
        protected global::System.Web.UI.WebControls.TextBox txtheightValue;
        protected global::System.Web.UI.WebControls.TextBox txtHeightUnit;
        protected global::System.Web.UI.WebControls.Panel PnlScreening;
        protected global::System.Web.UI.WebControls.TextBox txtUnitNo;
        protected global::System.Web.UI.WebControls.TextBox txtReason;
        protected global::System.Web.UI.WebControls.RadioButton rdoAccept;
        protected global::System.Web.UI.WebControls.RadioButton rdoReject;
        protected global::System.Web.UI.WebControls.TextBox txtLabRemarks0;
        protected global::System.Web.UI.WebControls.TextBox txtRecvQty;
        protected global::System.Web.UI.WebControls.TextBox txtOtherChemQty0;
        protected global::AjaxControlToolkit.TabPanel TabPanel3;
        protected global::System.Web.UI.WebControls.Panel panelbrkComp;
        protected global::System.Web.UI.WebControls.Panel panelbrkComp1;
        protected global::System.Web.UI.WebControls.ImageButton btnSave;
    }
}
