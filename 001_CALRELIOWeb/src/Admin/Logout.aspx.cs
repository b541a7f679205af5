/*
 * Signs the current user out through Cookies.UserOut and sends the browser to /index.html; if
 * UserOut returns false, it is called once more before the same redirect.
 */
using System;
using CALRELIO.Assist;
using CALRELIO.BLL;

namespace CALRELIO.Web.Admin
{

    public partial class Logout : User_Login_States_Ctrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            if (Cookies.UserOut())
                Response.Redirect("/index.html");
            else
            {
                Cookies.UserOut();
                Response.Redirect("/index.html");
            }
        }
    }
}
