/*
 * Writes the output of DynamicPages.StaticArtAloneToAspx for the numeric id in the q query value
 * after removing ".html", so q=34.html renders id 34. A missing or non-numeric q writes an error
 * message instead. Global.asax rewrites /html/{a}_{b}.html here, with q set to b.html.
 */
using CALRELIO.Assist;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALRELIO.Web
{
    public partial class Alone : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            DynamicPages Dynamicbll = new DynamicPages();
            int id;
            if (Request.QueryString["q"] != null && int.TryParse(Request.QueryString["q"].Replace(".html", ""), out id))
            {
                Response.Write(Dynamicbll.StaticArtAloneToAspx(id));
            }
            else
            {
                Response.Write("参数错误，请修改。");
            }
        }
    }
}
