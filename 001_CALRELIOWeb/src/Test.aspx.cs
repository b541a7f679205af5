/*
 * Admin page that adds nothing to Admin_Login_States_Ctrl; its Page_Load is empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.Assist;

namespace CALRELIO.Web
{
    public partial class Test : Admin_Login_States_Ctrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
