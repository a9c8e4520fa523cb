/*
 * Walks an ASP.NET control tree recursively, either resetting input controls to an empty state or
 * switching groups of controls on or off. Both methods take a ControlCollection and descend into a
 * control's children before handling the control itself. Clear descends into every control that
 * has children, while EnableDisable stops at Panels. No state is kept between calls, so the
 * methods can be used in any order on any part of the page.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TelreTor;

namespace BloodBank
{
/// <summary>
/// Summary description for ClsControls
/// </summary>
public class ClsControls : Page
{
    /// <summary>
    /// Children are reset before their parent is examined, so nested containers such as panels or
    /// tables are cleared all the way down. Controls of types not listed here, plain CheckBoxes
    /// included, keep their values.
    /// </summary>
    public void Clear(ControlCollection controls)
    {
        foreach (Control ctrl in controls)
        {
            if (ctrl.HasControls())
            {
                Clear(ctrl.Controls);
            }

            if (ctrl is TextBox)
            {
                ((TextBox)ctrl).Text = string.Empty;
            }
            else if (ctrl is DropDownList)
            {
                // An empty list has no index 0, so it is left alone instead of being given a
                // selection.
                if (((DropDownList)ctrl).Items.Count>0)
                {
                    ((DropDownList)ctrl).SelectedIndex = 0;
                }
            }
            else if (ctrl is CheckBoxList)
            {
                ((CheckBoxList)ctrl).ClearSelection();
            }
            else if (ctrl is ListBox)
            {
                ((ListBox)ctrl).ClearSelection();
            }
            else if (ctrl is RadioButtonList)
            {
                ((RadioButtonList)ctrl).ClearSelection();
            }
        }
    }
    //End

    //To enable or disable all controls in a panel
    public void EnableDisable(ControlCollection controls, bool en)
    {
        foreach (Control ctrl in controls)
        {
            // A Panel's children are not visited one by one; setting Enabled on the Panel itself
            // governs them through ASP.NET's inherited enabled state. Every other container,
            // Tables included, is descended into and its children are set individually.
            if (ctrl.HasControls() && !((ctrl is Panel)))
            {
                EnableDisable(ctrl.Controls, en);
            }

            if (ctrl is Panel)
            {
                ((Panel)ctrl).Enabled = en;
            }
            else if (ctrl is Table)
            {
                ((Table)ctrl).Enabled = en;
            }
            else if (ctrl is TextBox)
            {
                ((TextBox)ctrl).Enabled = en;
            }
            else if (ctrl is DropDownList)
            {
                ((DropDownList)ctrl).Enabled = en;
            }
            else if (ctrl is CheckBox)
            {
                ((CheckBox)ctrl).Enabled = en;
            }            
            else if (ctrl is ListBox)
            {
                ((ListBox)ctrl).Enabled = en;
            }
            else if (ctrl is RadioButton)
            {
                ((RadioButton)ctrl).Enabled = en;
            }            
        }
    }
    //End
}
}
