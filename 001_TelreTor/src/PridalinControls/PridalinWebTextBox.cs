/*
 * Defines a server-side ASP.NET text box that, for a browser whose type string contains "IE", adds
 * inline script to tint its background with OnFocusBackColor on focus and restore BackColor on
 * blur. AddAttributesToRender merges that color script with the caller's OnBlurScript, adds
 * OnChangeScript as onChange, and emits pridalinTag as a custom attribute, while TELRETORCONSTANTS
 * supplies the default focus color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TelreTor.PridalinControls
{
    public static class TELRETORCONSTANTS
    {
        /// <summary>
        /// Read once per instance when _focusColor is initialized, so changing it affects only text
        /// boxes created afterwards.
        /// </summary>
        public static System.Drawing.Color onfocusColor = System.Drawing.Color.SkyBlue;
        public static System.Drawing.Color onlostfocusColor = System.Drawing.Color.White;
    }

    [ToolboxBitmap(typeof(System.Web.UI.WebControls.TextBox))]
    [ToolboxData("<{0}:PridalinWebTextBox runat=server></{0}:PridalinWebTextBox>")]
    [DefaultProperty("Text")]
    public class PridalinWebTextBox : TextBox, PRIDALINCommonControlProperty
    {
        [CategoryAttribute("Appearance")]
        public System.Drawing.Color OnFocusBackColor
        {
            get { return _focusColor; }
            set { _focusColor = value; }
        }
        private string _onblurscript;
        [CategoryAttribute("Scripting"), DefaultValueAttribute("")]
        public string OnBlurScript
        {
            get { return _onblurscript; }
            set { _onblurscript = value; }
        }

        private string _onChangeScript;        
        [DefaultValueAttribute(""),CategoryAttribute("Scripting")]
        public string OnChangeScript
        {
            get { return _onChangeScript; }
            set { _onChangeScript = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            string strBlurScript = "";
            // Without a current request no browser check is made, so neither color script is
            // added.
            if (HttpContext.Current != null)
            {
                if (HttpContext.Current.Request.Browser.Type.IndexOf("IE") > -1)
                {
                    writer.AddAttribute("onFocus", "JavaScript:this.style.backgroundColor='" + System.Drawing.ColorTranslator.ToHtml(OnFocusBackColor) + "';");

                    strBlurScript = "JavaScript:this.style.backgroundColor='" + System.Drawing.ColorTranslator.ToHtml(this.BackColor) + "';";
                }
            }
            // Combines the color restore and OnBlurScript into one onBlur value; e.g. IE with
            // OnBlurScript "check();" gives the restore statement followed by check();, while
            // another browser gives "JavaScript:check();".
            if (Common.MyLen(OnBlurScript) > 0 || (Common.MyLen(strBlurScript) > 0))
            {
                if (Common.MyLen(strBlurScript) == 0)
                {
                    strBlurScript = "JavaScript:";
                }
                strBlurScript += OnBlurScript;
            }
            // onBlur is written on every render, with an empty value when neither part exists.
            writer.AddAttribute("onBlur", strBlurScript);

            if (Common.MyLen(OnChangeScript) > 0)
            {
                writer.AddAttribute("onChange", "JavaScript:" + OnChangeScript);
            }

            writer.AddAttribute("pridalinTag", pridalinTag);
        }

        private string _pridalinTag;

        public string pridalinTag
        {
            get { return _pridalinTag; }
            set { _pridalinTag = value; }
        }

        private Color _focusColor = TELRETORCONSTANTS.onfocusColor;

        public PridalinLabel linkLabel1 = new PridalinLabel();
        public PridalinLabel linkLabel2 = new PridalinLabel();
    }
}
