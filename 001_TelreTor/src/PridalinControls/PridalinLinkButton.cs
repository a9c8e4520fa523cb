/*
 * A LinkButton extended only with a pridalinTag string for the PRIDALINCommonControlProperty
 * interface; the value sits in a plain field rather than view state, so it is not kept across
 * postbacks on its own.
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
	[ToolboxBitmap(typeof(System.Web.UI.WebControls.LinkButton))]
	[DefaultProperty("Text")]
	[ToolboxData("<{0}:PridalinLinkButton runat=server></{0}:PridalinLinkButton>")]
	public class PridalinLinkButton : System.Web.UI.WebControls.LinkButton,PRIDALINCommonControlProperty
	{
	
		private string _aistag;
		public string pridalinTag
		{
			get { return _aistag;}
			set { _aistag=value;}
		}
	}
}
