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
            if (Request.QueryString["q"] != null && !string.IsNullOrEmpty(Request.QueryString["q"].Replace(".html", "")))
            {
                Response.Write(Dynamicbll.StaticArtAloneToAspx(int.Parse(Request.QueryString["q"].ToString().Replace(".html", ""))));
            }
            else
            {
                Response.Write("参数错误，请修改。");
            }
        }
    }
}
