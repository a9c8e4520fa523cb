/*
 * A TextBox for numeric entry that wires two shared client functions to its events. On keypress,
 * blockNonNumbers rejects most keys other than digits, a single minus and a single dot. On keyup
 * and blur, extractNumber strips or trims whatever text still breaks the allowed form.
 * DecimalPlaces, AllowDecimal and AllowNegative decide the arguments built into each handler
 * during prerender.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace TelreTor.PridalinControls
{
	/// <summary>
	/// Because the error flag is true, any code that references this class fails to compile rather
	/// than getting a warning.
	/// </summary>
	[Obsolete("Do not use this Not Authentic",true)]
	[DefaultProperty("Text"),
	ToolboxData("<{0}:PridalinNumBox runat=server></{0}:PridalinNumBox>")]
	public class PridalinNumBox : System.Web.UI.WebControls.TextBox,PRIDALINCommonControlProperty
	{


		/// <summary>
		/// The tag plus the two switches read by OnPreRender; both switches default to false, so by
		/// default neither a dot nor a minus survives extractNumber.
		/// </summary>
		string aistag;
		bool _AllowDecimal;
		bool _AllowNegative;

		public string pridalinTag
		{
			get 
			{
				return aistag;
			}
			set 
			{
				aistag= value;
			}
		}

		#region PreRendering

		// we'll get some script and wire it up in this method
		protected override void OnPreRender(EventArgs e)
		{
			// Runs before rendering so the script block and attributes are in place when the tag
			// is written. cDecimalPlaces stays 0 unless AllowDecimal is set, and then takes
			// DecimalPlaces; for example, AllowDecimal with DecimalPlaces 2 emits
			// extractNumber(this,2,false).
			base.OnPreRender(e);
			int cDecimalPlaces = 0;
			if(_AllowDecimal)
			{
				cDecimalPlaces = _DecimalPlaces; 
			}
			
			// must register this at the page level
			Page.RegisterClientScriptBlock("NumericValidation", js);

			// wire it up
			Attributes.Add("onblur", "extractNumber(this," + cDecimalPlaces + "," + _AllowNegative.ToString().ToLower() + ");");
			// Repeating the onblur call on keyup cleans the value while the user types.
			// bool.ToString gives "True" or "False", so ToLower is needed to produce valid
			// JavaScript literals.
			Attributes.Add("onkeyup", "extractNumber(this," + cDecimalPlaces + "," + _AllowNegative.ToString().ToLower() + ");");
			
			// The keypress handler returns the function's result, so a false result cancels the
			// key before it reaches the box.
			string str = "return blockNonNumbers(this, event,";
			str += _AllowDecimal.ToString().ToLower();
			str += ",";
			str = str + _AllowNegative.ToString().ToLower() + ");";
			Attributes.Add("onkeypress", str);
		}
		#endregion
		#region Properties
		/// <summary>
		/// The default of -1 means no limit: passed as decimalPlaces, it lets extractNumber keep
		/// any number of digits after the dot.
		/// </summary>
		int _DecimalPlaces = -1;
		public int DecimalPlaces
		{
			get { return _DecimalPlaces; }
			set { _DecimalPlaces = value; }
		}
		public bool AllowDecimal
		{
			get { return _AllowDecimal; }
			set { _AllowDecimal = value; }
		}
		public bool AllowNegative
		{
			get { return _AllowNegative; }
			set { _AllowNegative = value; }
		}
		#endregion
		#region JavaScript
		/// <summary>
		/// extractNumber first leaves the value unchanged if it already fits a pattern of optional
		/// minus, digits and an optional dot with up to decimalPlaces digits. Otherwise it removes
		/// disallowed characters, keeps a minus only if it came first, keeps the first dot and
		/// trims the fraction. With 2 places and negatives allowed, "1a2.3.45-" becomes "12.3.45-",
		/// then "12.3.45" because the minus was not first, then "12.34". blockNonNumbers allows
		/// backspace, Ctrl combinations and digits, plus a minus or dot only while none is already
		/// present.
		/// </summary>
		string js = @"<script language='javascript'>// created: 2005-08-30" + System.Environment.NewLine + 
"// updated: 2005-08-31" + System.Environment.NewLine + 
"// numberscripts.example" + System.Environment.NewLine + 
"function extractNumber(obj, decimalPlaces, allowNegative)" + System.Environment.NewLine + 
"{" + System.Environment.NewLine + 
"	var temp = obj.value;" + System.Environment.NewLine + 
"	" + System.Environment.NewLine + 
"	// avoid changing things if already formatted correctly" + System.Environment.NewLine + 
"	var reg0Str = '[0-9]*';" + System.Environment.NewLine + 
"	if (decimalPlaces > 0) {" + System.Environment.NewLine + 
"       reg0Str += '\\.?[0-9]{0,' + decimalPlaces + '}';" + System.Environment.NewLine + 
"   } else if (decimalPlaces < 0) {" + System.Environment.NewLine + 
"       reg0Str += '\\.?[0-9]*';" + System.Environment.NewLine + 
"   }" + System.Environment.NewLine + 
"	reg0Str = allowNegative ? '^-?' + reg0Str : '^' + reg0Str;" + System.Environment.NewLine + 
"	reg0Str = reg0Str + '$';" + System.Environment.NewLine + 
"	var reg0 = new RegExp(reg0Str);" + System.Environment.NewLine + 
"	if (reg0.test(temp)) return true;" + System.Environment.NewLine + 
"" + System.Environment.NewLine + 
"	// first replace all non numbers" + System.Environment.NewLine + 
"	var reg1Str = '[^0-9' + (decimalPlaces != 0 ? '.' : '') + (allowNegative ? '-' : '') + ']';" + System.Environment.NewLine + 
"	var reg1 = new RegExp(reg1Str, 'g');" + System.Environment.NewLine + 
"	temp = temp.replace(reg1, '');" + System.Environment.NewLine + 
"" + System.Environment.NewLine + 
"	if (allowNegative) {" + System.Environment.NewLine + 
"		// replace extra negative" + System.Environment.NewLine + 
"		var hasNegative = temp.length > 0 && temp.charAt(0) == '-';" + System.Environment.NewLine + 
"		var reg2 = /-/g;" + System.Environment.NewLine + 
"		temp = temp.replace(reg2, '');" + System.Environment.NewLine + 
"		if (hasNegative) temp = '-' + temp;" + System.Environment.NewLine + 
"	}" + System.Environment.NewLine + 
"	" + System.Environment.NewLine + 
"	if (decimalPlaces != 0) {" + System.Environment.NewLine + 
"		var reg3 = /\\./g;" + System.Environment.NewLine + 
"       var reg3Array = reg3.exec(temp);" + System.Environment.NewLine + 
"       if (reg3Array != null) {" + System.Environment.NewLine + 
"		    // keep only first occurrence of . " + System.Environment.NewLine + 
"   	    //  and the number of places specified by decimalPlaces or the entire string if decimalPlaces < 0" + System.Environment.NewLine + 
"	        var reg3Right = temp.substring(reg3Array.index + reg3Array[0].length);" + System.Environment.NewLine + 
"	        reg3Right = reg3Right.replace(reg3, '');" + System.Environment.NewLine + 
"	        reg3Right = decimalPlaces > 0 ? reg3Right.substring(0, decimalPlaces) : reg3Right;" + System.Environment.NewLine + 
"	        temp = temp.substring(0,reg3Array.index) + '.' + reg3Right;" + System.Environment.NewLine + 
"       }" + System.Environment.NewLine + 
"   }" + System.Environment.NewLine + 
"	" + System.Environment.NewLine + 
"	obj.value = temp;" + System.Environment.NewLine + 
"}" + System.Environment.NewLine + 
"function blockNonNumbers(obj, e, allowDecimal, allowNegative)" + System.Environment.NewLine + 
"{" + System.Environment.NewLine + 
"	var key;" + System.Environment.NewLine + 
"	var isCtrl = false;" + System.Environment.NewLine + 
"	var keychar;" + System.Environment.NewLine + 
"	var reg;" + System.Environment.NewLine + 
"	" + System.Environment.NewLine + 
"	if(window.event) {" + System.Environment.NewLine + 
"		key = e.keyCode;" + System.Environment.NewLine + 
"		isCtrl = window.event.ctrlKey" + System.Environment.NewLine + 
"	}" + System.Environment.NewLine + 
"	else if(e.which) {" + System.Environment.NewLine + 
"		key = e.which;" + System.Environment.NewLine + 
"		isCtrl = e.ctrlKey;" + System.Environment.NewLine + 
"	}" + System.Environment.NewLine + 
"	" + System.Environment.NewLine + 
"	if (isNaN(key)) return true;" + System.Environment.NewLine + 
"	" + System.Environment.NewLine + 
"	keychar = String.fromCharCode(key);" + System.Environment.NewLine + 
"		" + System.Environment.NewLine + 
"	// check for backspace or delete, or if Ctrl was pressed" + System.Environment.NewLine + 
"	if (key == 8 || isCtrl)" + System.Environment.NewLine + 
"	{" + System.Environment.NewLine + 
"		return true;" + System.Environment.NewLine + 
"	}" + System.Environment.NewLine + 
"	reg = /\\d/;" + System.Environment.NewLine + 
"	var isFirstN = allowNegative ? keychar == '-' && obj.value.indexOf('-') == -1 : false;" + System.Environment.NewLine + 
"	var isFirstD = allowDecimal ? keychar == '.' && obj.value.indexOf('.') == -1 : false;" + System.Environment.NewLine + 
"	" + System.Environment.NewLine + 
"	return isFirstN || isFirstD || reg.test(keychar);" + System.Environment.NewLine + 
"}</script>";
		#endregion
	}
}
