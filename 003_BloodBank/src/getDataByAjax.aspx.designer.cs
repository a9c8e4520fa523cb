namespace BloodBank
{
    public partial class getDataByAjax
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
