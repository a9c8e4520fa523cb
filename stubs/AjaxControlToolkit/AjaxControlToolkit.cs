// Stand-in for the AjaxControlToolkit library, which no package registry serves.
// Only the members the blood-bank site's code and markup use: the calendar extender
// (the target text box takes the date typed in Format), tab panels that render their
// child controls, and the validator callout (the validator shows its own message).
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class CalendarExtender : Control
    {
        public string TargetControlID { get; set; }
        public string Format { get; set; }
        public string CssClass { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
        }
    }

    public class ValidatorCalloutExtender : Control
    {
        public string TargetControlID { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
        }
    }

    [ParseChildren(typeof(TabPanel), ChildrenAsProperties = false)]
    public class TabContainer : WebControl
    {
        public int ActiveTabIndex { get; set; }

        public TabContainer() : base(HtmlTextWriterTag.Div)
        {
        }
    }

    [ParseChildren(false)]
    public class TabPanel : WebControl
    {
        public string HeaderText { get; set; }

        public TabPanel() : base(HtmlTextWriterTag.Fieldset)
        {
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<legend>" + System.Web.HttpUtility.HtmlEncode(HeaderText) + "</legend>");
            base.RenderContents(writer);
        }
    }
}
