/*
 * Code-behind for the About page; its load handler does no work.
 */
using System;
using System.Web.UI;

namespace BloodBank
{
    public class About : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
