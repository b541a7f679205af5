/*
 * Writes the HTML that DynamicPages.StaticSearch returns for the "q" query value straight into the
 * response. If q is absent, its value is null.
 */
using CALRELIO.Assist;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALRELIO.Web
{
    public partial class Search : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            DynamicPages Dynamicbll = new DynamicPages();
            Response.Write(Dynamicbll.StaticSearch(Request.QueryString["q"]));
        }
    }
}
