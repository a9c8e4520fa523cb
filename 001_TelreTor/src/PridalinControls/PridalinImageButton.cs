/*
 * An ImageButton carrying a tag string; because pridalinTag is implemented explicitly, it can be
 * reached only through a PRIDALINCommonControlProperty reference, not through the class itself.
 */
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace TelreTor.PridalinControls
{
	[ToolboxData("<{0}:PridalinImageButton runat=server></{0}:PridalinImageButton>"),
	DefaultProperty("ImageUrl")]

	internal class PridalinImageButton : System.Web.UI.WebControls.ImageButton,PRIDALINCommonControlProperty
	{

		string aistag;

		string PRIDALINCommonControlProperty.pridalinTag
		{
			get 
			{
				return aistag;
			}
			set 
			{
				aistag = value;
			}
		}
	}
}
