/*
 * Serves the site home page, choosing by WebConfig record 3. A value of "0" writes the page that
 * DynamicPages builds on each request, and any other value redirects to the static index.html.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.Assist;
using CALRELIO.BLL;
using CALRELIO.Model;

namespace CALRELIO.Web
{
    /// <summary>
    /// 本页功能：站点首页。
    /// </summary>
    public partial class Default : User_Login_States_Ctrl
    {
       
        protected void Page_Load(object sender, EventArgs e)
        {
            CALRELIO.BLL.WebConfig bll = new CALRELIO.BLL.WebConfig();//是否需要静态化(板块转入3的值为是否需要静态化)
            CALRELIO.Model.WebConfig model=bll.GetModel(3);
            // Only the exact string "0" takes the dynamic path; every other value, empty included,
            // goes to the static file.
            if ( model.value =="0")//表明需要动态化
            {
                 DynamicPages dp = new DynamicPages();
               Response.Write(dp.StaticIndexToAspx());  
            }
            else
            {
               Response.Redirect("index.html");//由静态页承载
            }
               
        }
    }
}
