/*
 * A web control that writes its Text value as its only content, keeping Text in view state so a
 * set value survives postbacks.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TelreTor
{
    [DefaultProperty("Text"), ToolboxData("<{0}:WebCustomControl1 runat=server></{0}:WebCustomControl1>")]
    public class WebCustomControl1 : WebControl
    {
        [Bindable(true), Category("Appearance"), DefaultValue(""), Localizable(true)]
        public string Text
        {
            // An unset view-state entry reads back as an empty string, never null.
            get { String s = (String)ViewState["Text"]; return ((s == null) ? String.Empty : s); }
            set { ViewState["Text"] = value; }
        }


        protected override void RenderContents(HtmlTextWriter output)
        {
            output.Write(Text);
        }
        
    }
}
