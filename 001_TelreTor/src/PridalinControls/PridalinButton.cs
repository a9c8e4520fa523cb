/*
 * A Button that only adds a pridalinTag string, settable from markup or code, to meet the
 * PRIDALINCommonControlProperty interface; rendering and postback are left to the base Button.
 */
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
	[ToolboxBitmap(typeof(System.Web.UI.WebControls.Button))]
	[DefaultProperty("Text")]
	[ToolboxData("<{0}:PridalinButton runat=server></{0}:PridalinButton>")]
	public class PridalinButton : System.Web.UI.WebControls.Button,PRIDALINCommonControlProperty
	{
	
		private string _aistag;
		public string pridalinTag
		{
			get { return _aistag;}
			set { _aistag=value;}
		}
	}
}
