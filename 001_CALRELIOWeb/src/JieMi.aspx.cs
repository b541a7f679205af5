/*
 * On every load, writes the result of DESEncrypt.Decrypt on a constant argument straight into the
 * response.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.Assist;

namespace CALRELIO.Web
{
    public partial class JieMi : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.Write(DESEncrypt.Decrypt(""));
        }
    }
}
