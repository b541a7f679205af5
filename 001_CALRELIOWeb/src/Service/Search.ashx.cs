/*
 * HTTP handler that searches article titles for the q parameter and returns the matches as HTML
 * list items linking to their static pages. A blank or absent q writes nothing.
 */
using CALRELIO.BLL;
using CALRELIO.Model;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;

namespace CALRELIO.Web.Service
{
    /// <summary>
    /// Search 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Search : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            if (context.Request.Params.Count > 0)
            {
                context.Response.ContentType = "text/plain";
                if (context.Request.Params["q"] != null && context.Request.Params["q"].Trim() != "")
                {
                    CALRELIO.BLL.Articles bll = new CALRELIO.BLL.Articles();
                    string KeyWord = context.Request.Params["q"].ToString();

                    string Html = "";
                    //建立一个泛显类型的List集合，用于存放搜索类集合。
                    List<CALRELIO.Model.Articles> ModelList;
                    // Single quotes are doubled to fit inside the SQL LIKE literal, and articles
                    // of type 4 are excluded. An empty result gives a not-found text.
                    ModelList = bll.GetModelList("title like '%" + KeyWord.Replace("'", "''") + "%'  and types!=4");

                    if (ModelList.Count < 1)
                    {
                        Html = "没有找到要搜索的内容。";
                    }
                    else
                    {
                        for (int i = 0; i < ModelList.Count; i++)
                        {
                            string title = HttpUtility.HtmlEncode(ModelList[i].title);
                            // Each link is OutputDirectoryShow from appSettings followed by
                            // menuid_id.html, so menu 3 and article 17 give ...3_17.html. The
                            // title is HTML-encoded once and used both in the title attribute and
                            // as the link text.
                            Html = Html + "<li><a href='" + System.Configuration.ConfigurationManager.AppSettings["OutputDirectoryShow"] + ModelList[i].menuid + "_" + ModelList[i].id + ".html' title='" + title + "'>" + title + "</a></li> ";
                        }
                    }

                    // The content type is switched to text/html, replacing the earlier text/plain,
                    // because the body is list markup.
                    context.Response.ContentType = "text/html";
                    context.Response.Write(Html);
                }
            }
        }

        public bool IsReusable
        {
            get
            {

                return false;
            }
        }
    }
}
