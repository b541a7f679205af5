/*
 * Page class whose Page_Load does no work.
 */
using System;
using System.Web.UI;

namespace CALRELIO.Web.Users
{
    public class login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
