/*
 * Hosts the ChangeUserPassword control; the page adds no server logic itself.
 */
using System;

namespace BloodBank
{
    public partial class Account_ChangePassword : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
