/*
 * A TextBox that keeps numeric text in a fixed format on both server and browser. On the server,
 * the Text setter formats values with double.ToString(Format); in the browser, an onchange handler
 * reformats typed input through the YouWebFormatNumber script. AllowMinusValue and AllowBlank
 * decide whether negative or empty input survives or is replaced by the format string itself. It
 * also adds IE focus colouring and optional blur and change scripts.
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
	[ToolboxBitmap(typeof(System.Web.UI.WebControls.TextBox))]
	[DefaultProperty("Text")]
	[ToolboxData("<{0}:PridalinNumericTextBox runat=server></{0}:PridalinNumericTextBox>")]
	public class PridalinNumericTextBox : System.Web.UI.WebControls.TextBox,PRIDALINCommonControlProperty
	{
	
		private string _aistag;
		public string pridalinTag
		{
			get { return _aistag;}
			set { _aistag=value;}
		}
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// YouWebFormatNumber removes spaces and commas, and returns the format string for
			// non-numbers or disallowed negatives. It then pads the integer part with zeros to the
			// length before the dot and rounds the fraction to the length after it. For "5" with
			// format "000", 10^3 exceeds 5, so 5+1000 gives "1005" and substr(1) gives "005";
			// "1,234.5" with "0.00" gives "1234.50".
			string js = @"
<script language='JavaScript'>
function YouWebFormatNumber(num, format, allowminus, allowblank)
{
	num=num.replace(/ /g,'');
	num=num.replace(/,/g,'');
	if(num=='' && allowblank)
		return '';
	if(isNaN(num))
		return format;
	num=Number(num);
	var bknum = num;
	if(num<0 && allowminus==false)
		return format;
	else if(num<0 && allowminus==true)
		num=num*-1;
	var formats, bformat, fformat, btext, ftext='';
	formats = format.split('.');
	bformat = formats[0];
	fformat = formats[1];
	if(!fformat)
		fformat='';
	if(Math.pow(10, bformat.length)>num)
		btext = (parseInt(num,10) + Math.pow(10, bformat.length)+'').substr(1);
	else
		btext = parseInt(num,10);
 var xx=num.toFixed(fformat.length);
 if(parseInt(xx)> parseInt(num))
 {
 btext = parseInt(xx);
 if(Math.pow(10, bformat.length)>num)
 btext = (parseInt(btext,10) + Math.pow(10, bformat.length)+'').substr(1);
 else
 btext = parseInt(btext,10);
 }
	if(fformat.length>0)
	{
		ftext = num.toFixed(fformat.length).split('.')[1];
		if(!ftext)
			ftext=fformat;
	}
	if(bknum>=0){
	if(ftext.length>0)
		return btext+'.'+ftext;
	else
		return btext;}
	else if(bknum<0){
	if(ftext.length>0)
		return '-'+btext+'.'+ftext;
	else
		return '-'+btext;}
}
</script>";
			if (!Page.IsClientScriptBlockRegistered("YouWebFormatNumber"))
			Page.RegisterStartupScript("YouWebFormatNumber",js);
			string onchange;
			// onchange is queued on Attributes rather than the writer, so the base call at the end
			// emits it. The formatting runs before any OnChangeScript, which therefore sees the
			// reformatted value.
			onchange = "this.value=YouWebFormatNumber(this.value,'"+format+"', "+allowminusvalue.ToString().ToLower()+", "+allowblank.ToString().ToLower()+");";
			onchange += OnChangeScript;
			Attributes.Add("onchange",onchange);
			string onblur = OnBlurScript;
			if(HttpContext.Current!=null)
			{
				if(HttpContext.Current.Request.Browser.Type.IndexOf("IE")>-1)
				{
					writer.AddAttribute("onFocus","JavaScript:this.style.backgroundColor='" +
	ColorTranslator.ToHtml(OnFocusBackColor) + "';");
					onblur = "JavaScript:this.style.backgroundColor='" +
						ColorTranslator.ToHtml(BackColor) + "';" + onblur;
				}
			}
			// onBlur is written only when it holds something: either OnBlurScript, or the IE
			// colour reset placed in front of it.
			if(!String.IsNullOrEmpty(onblur))
				writer.AddAttribute("onBlur",onblur);
			base.AddAttributesToRender(writer);
		}
		[Bindable(true),Category("Appearance"),DefaultValue("0.00"),
		Description("Specify the format of number like (0, 0.00, 0000000).")]
		public string Format
		{
			get { return format; }
			set { format = value;}
		}
		[Category("Appearance"), DefaultValue(false)]
		public bool AllowMinusValue
		{
			get { return allowminusvalue; }
			set { allowminusvalue = value;}
		}
		[Category("Scripting"), DefaultValue("")]
		public string OnBlurScript
		{
			get { return _onBlurScript; }
			set { _onBlurScript = value;}
		}
		[Category("Scripting"), DefaultValue("")]
		public string OnChangeScript
		{
			get { return _onChangeScript; }
			set { _onChangeScript = value;}
		}
		[Bindable(true), Category("AllowBlank"), DefaultValue(false),
		Description("")]
		public bool AllowBlank
		{
			get { return allowblank; }
			set { allowblank = value;}
		}
		protected override void Render (HtmlTextWriter output)
		{
			base.Render (output);
		}
		
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{ 
				// Whitespace-only input becomes empty when AllowBlank is set, and otherwise
				// becomes the format string. "3.456" with format "0.00" is stored as "3.46", while
				// unparsable text, or a negative with AllowMinusValue off, also becomes the format
				// string.
				if(value.Trim().Length==0)
				{
					if (allowblank)
						base.Text = "";
					else
						base.Text = format;	
				}
				else
				{
					try
					{	double d;
						d = double.Parse(value);
						if(!allowminusvalue && d<0)
							base.Text = format;
						else
							base.Text = double.Parse(value).ToString(format);
					}
					catch
					{
						base.Text = format;
					}
				}
			}
		}		
		private Color _focusColor = TELRETORCONSTANTS.onfocusColor;
		[Category("Appearance")]
		public System.Drawing.Color OnFocusBackColor
		{
			get 
			{ 
				return _focusColor;
			}
			set { _focusColor = value;}
		}
		private string format = "0.00";
		private bool allowminusvalue = false;
		private bool allowblank = false;
		private string _onBlurScript;
		private string _onChangeScript;
		}
	
}
