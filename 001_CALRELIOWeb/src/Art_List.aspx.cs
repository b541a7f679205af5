/*
 * Writes an article list page built by DynamicPages into the response. The list key comes from
 * query value q and the page number from p, each with ".html" removed; p defaults to 1. A missing
 * q gets an error text instead. Any exception, such as a p that is not a number, falls back to
 * page 1 of the same list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.Assist;

namespace CALRELIO.Web
{
    public partial class Art_List : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            DynamicPages bll=new DynamicPages();
                   
        
            try
            {
                   if (!string.IsNullOrEmpty(Request.QueryString["q"]))//如果不为空;
                {

                    if (!string.IsNullOrEmpty(Request.QueryString["p"]))//如果不为空;
                    {
                        //说明此时该页面时有效的。
                        Response.Write(bll.StaticMenu_ArtList_SingleToAspx((Request.QueryString["q"].Replace(".html", "")), int.Parse(Request.QueryString["p"].Replace(".html", ""))));
                       
                    }
                    else
                    {
                        Response.Write(bll.StaticMenu_ArtList_SingleToAspx((Request.QueryString["q"].Replace(".html", "")), 1));
                    }
                     
                }
                else//如果为空，表明其他读错误，可以提示！
                {
                    Response.Write("参数错误，请修改。");
                }
            }
            catch
            {
                // The retry uses page 1. If q itself was missing, this call throws in turn.
                Response.Write(bll.StaticMenu_ArtList_SingleToAspx((Request.QueryString["q"].Replace(".html", "")), 1));
            }
        }
    }
}
