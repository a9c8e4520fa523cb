namespace BloodBank
{
    public partial class frmQuestionnaire
    {
        protected global::System.Web.UI.WebControls.HiddenField donarCode;
        protected global::System.Web.UI.WebControls.TextBox txtDonarName;
        protected global::System.Web.UI.WebControls.TextBox txtDate;
        protected global::System.Web.UI.WebControls.TextBox txtGaurdian;
        protected global::System.Web.UI.WebControls.RadioButton optMale;
        protected global::System.Web.UI.WebControls.RadioButton optFemale;
        protected global::System.Web.UI.WebControls.TextBox txtCity;
        protected global::System.Web.UI.WebControls.TextBox txtAge;
        protected global::System.Web.UI.WebControls.Panel quesPanel;
        protected global::System.Web.UI.WebControls.RadioButton rdbAccept;
        protected global::System.Web.UI.WebControls.RadioButton rdbReject;
        protected global::System.Web.UI.WebControls.ImageButton btnSave;
    }
}
