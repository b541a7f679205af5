/*
 * HTTP handler that passes the numeric id parameter to Articles.Hot and writes no response body.
 */
using CALRELIO.BLL;
using CALRELIO.Model;
using System.Web;
using System.Web.Services;

namespace CALRELIO.Web.Service
{
    /// <summary>
    /// Hot 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
   public class Hot : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            if (context.Request.Params.Count > 0)
            {
                context.Response.ContentType = "text/plain";
                string Id = "";
                if (context.Request.Params["id"] != null)
                {
                    Id = context.Request.Params["id"];
                }
                CALRELIO.BLL.Articles bll = new CALRELIO.BLL.Articles();
                // int.Parse throws when id is absent, because Id then stays empty, and also when
                // id is non-numeric. Hot is therefore reached only with a parsable id.
                bll.Hot(int.Parse(Id));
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
