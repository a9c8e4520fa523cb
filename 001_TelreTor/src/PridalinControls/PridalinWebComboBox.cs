/*
 * A DropDownList with a pridalinTag and inline client handlers. When the browser type contains
 * "IE", the list takes OnFocusBackColor on focus and returns to BackColor on blur. OnBlurScript is
 * added after that reset, and a non-empty OnChangeScript becomes the onChange handler with a
 * "JavaScript:" prefix.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace TelreTor.PridalinControls
{
	[ToolboxBitmap(typeof(System.Web.UI.WebControls.DropDownList))]
	[DefaultProperty("Text")]
	[ToolboxData("<{0}:PridalinWebComboBox runat=server></{0}:PridalinWebComboBox>")]
	public class PridalinWebComboBox : System.Web.UI.WebControls.DropDownList,PRIDALINCommonControlProperty
	{
	
		private string _aistag;
		public string pridalinTag
		{
			get { return _aistag;}
			set { _aistag=value;}
		}
		private Color  _focusColor = TELRETORCONSTANTS.onfocusColor;
		[Category("Appearance")]
		public System.Drawing.Color OnFocusBackColor
		{
			get 
			{ 
				return _focusColor;
			}
			set { _focusColor = value;}
		}
		/// <summary>
		/// Attributes are queued before the base call. A missing HTTP context or a non-IE browser
		/// leaves strblur empty, so the blur handler then holds only OnBlurScript.
		/// </summary>
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			string strblur = "";
			if(HttpContext.Current!=null)
			{
				if(HttpContext.Current.Request.Browser.Type.IndexOf("IE")>-1)
				{
					writer.AddAttribute("onFocus","JavaScript:this.style.backgroundColor='" +
						ColorTranslator.ToHtml(OnFocusBackColor) + "';");
					strblur ="JavaScript:this.style.backgroundColor='" + ColorTranslator.ToHtml(BackColor) + "';" ;

				}
			}
			// With the IE reset and OnBlurScript "go()", onBlur is the colour statement followed
			// directly by "go()"; with neither, onBlur is written with an empty value.
			if(Common.MyLen(OnBlurScript)>0 || Common.MyLen(strblur)>0)
			{
				if(Common.MyLen(strblur)==0)
					strblur ="JavaScript:";
				strblur +=OnBlurScript;
			}
			writer.AddAttribute("onBlur",strblur );
			if(Common.MyLen(OnChangeScript)>0)
			{
				writer.AddAttribute("onChange","JavaScript:" + OnChangeScript);
			}
			
			base.AddAttributesToRender(writer);
		}

		private string _onBlurScript;
		[Category("Scripting"), 
		DefaultValue("")]
		public string OnBlurScript
		{
			get 
			{ 
				return _onBlurScript;
			}
			set { _onBlurScript = value;}
		}

		private string _onChangeScript;
		[Category("Scripting"), 
		DefaultValue("")]
		public string OnChangeScript
		{
			get 
			{ 
				return _onChangeScript;
			}
			set { _onChangeScript = value;}
		}

	}
}
