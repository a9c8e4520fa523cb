/*
 * Code-behind for the page shown after a password change; its load handler does nothing.
 */
using System;
using System.Web.UI;

namespace BloodBank
{
    public partial class Account_ChangePasswordSuccess : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
