/*
 * Writes the DES-encrypted "ConnectionString" value from configuration into the response, but only
 * when the cookie login state is active and the user type is "admin"; otherwise this handler
 * writes nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace CALRELIO.Web
{
    public partial class jiami : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (CALRELIO.Assist.Cookies.LoginState() && CALRELIO.Assist.Cookies.Type() == "admin")
                Response.Write(CALRELIO.Assist.DESEncrypt.Encrypt(System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString));
        }
    }
}
