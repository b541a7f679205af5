/*
 * On every load, writes the posted form fields back into the response, as the text produced by the
 * Form collection's ToString.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CALRELIO.BLL;
using CALRELIO.Model;


namespace CALRELIO.Web
{
    public partial class Error : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.Write(Request.Form);
        }
    }
}
