/*
 * HTTP handler that saves a visitor message from request parameters and answers in plain text.
 * Each of name, email, qq, phone, title and content defaults to empty when absent, and all but
 * title are joined into one labelled message body. A request with no parameters at all gets "no
 * values", and nothing is stored.
 */
using CALRELIO.Assist;
using CALRELIO.BLL;
using CALRELIO.Model;
using System.Web;
using System.Web.Services;
namespace CALRELIO.Web.Service
{
    /// <summary>
    /// AddMsg 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class AddMsg : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            if (context.Request.Params.Count > 0)
            {
                context.Response.ContentType = "text/plain";
                string Name = "";
                string Email = "";
                string QQ = "";
                string Phone = "";
                string Title = "";
                string Content = "";
                if (context.Request.Params["name"] != null)
                {
                    Name = context.Request.Params["name"];
                }
                if (context.Request.Params["email"] != null)
                {
                    Email = context.Request.Params["email"];
                }
                if (context.Request.Params["qq"] != null)
                {
                    QQ = context.Request.Params["qq"];
                }
                if (context.Request.Params["phone"] != null)
                {
                    Phone = context.Request.Params["phone"];
                }
                if (context.Request.Params["title"] != null)
                {
                    Title = context.Request.Params["title"];
                }
                if (context.Request.Params["content"] != null)
                {
                    Content = context.Request.Params["content"];
                }
                CALRELIO.BLL.U_Msg bll = new CALRELIO.BLL.U_Msg();
                CALRELIO.Model.U_Msg model = new CALRELIO.Model.U_Msg();
                // The body is the fixed labels and values joined with no separator, in the order
                // name, email, phone, QQ, content. An absent field leaves its label followed
                // directly by the next label.
                model.msg = "名称：" + Name + "邮箱：" + Email + "电话：" + Phone + "QQ:" + QQ + "内容：" + Content;
                // An empty title falls back to a fixed default subject, and type 1, user 1 and
                // state 0 are set on every message.
                model.msgtitle = Title != "" ? Title : "网页咨询";
                model.types = 1;
                model.UserId = 1;
                model.State = 0;
                // The timestamp comes from Assistant.GetSystemTime. The reply text depends only on
                // whether the business layer's Add returns true.
                model.Addtimes = Assistant.GetSystemTime();
                if (bll.Add(model))
                {
                    context.Response.Write("留言成功，我们将尽快联系您。");
                }
                else
                {
                    context.Response.Write("添加失败");
                }

            }
            else
            {
                context.Response.Write("no values");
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
