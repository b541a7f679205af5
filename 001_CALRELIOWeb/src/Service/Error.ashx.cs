/*
 * HTTP handler that records a client-reported error from request parameters and replies in plain
 * text with a success or failure message. domian, type and Source are read from the combined
 * Params collection, while Url is taken from the query string first and the form second. Source is
 * stored as the error content, and every missing value is stored as an empty string.
 */
using CALRELIO.Assist;
using CALRELIO.BLL;
using CALRELIO.Model;
using System.Web;
using System.Web.Services;

namespace CALRELIO.Web.Service
{
    /// <summary>
    /// Error 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Error : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            if (context.Request.Params.Count > 0)
            {
                context.Response.ContentType = "text/plain";
                string domian = "";
                if (context.Request.Params["domian"] != null)
                {
                    domian = context.Request.Params["domian"];
                }
                string url = "";
                // Url is looked up only in the query string and the form, not in cookies or server
                // variables as Params would be. A query value wins over a form value of the same
                // name.
                if ((context.Request.QueryString["Url"] ?? context.Request.Form["Url"]) != null)
                {
                    url = (context.Request.QueryString["Url"] ?? context.Request.Form["Url"]);
                }
                string type = "";
                if (context.Request.Params["type"] != null)
                {
                    type = context.Request.Params["type"];
                }
                string Source = "";
                if (context.Request.Params["Source"] != null)
                {
                    Source = context.Request.Params["Source"];
                }
                CALRELIO.Model.Error model = new CALRELIO.Model.Error();
                // The record's time comes from Assistant.GetSystemTime, not from the client.
                model.addtime = Assistant.GetSystemTime();
                model.content = Source;
                model.domian = domian;
                model.type = type;
                model.url = url;
                CALRELIO.BLL.Error bll = new CALRELIO.BLL.Error();
                if (bll.Add(model))
                {
                    context.Response.Write("添加成功");
                }
                else
                {
                    context.Response.Write("添加失败");
                }
            }
            else
            {
                // With no parameters at all, the reply is the same failure text used when Add
                // returns false, so a caller sees one message for both cases.
                context.Response.Write("添加失败");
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
