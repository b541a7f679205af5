/*
 * HTTP handler that creates a product order from request parameters and replies in plain text.
 * types is read from the query string first and the form second, and the other fields come from
 * the combined Params collection. Absent text fields stay empty. Each new order gets the current
 * system time and states 1. A request with no parameters gets no reply body.
 */
using CALRELIO.Assist;
using CALRELIO.BLL;
using CALRELIO.Model;
using System.Web;
using System.Web.Services;

namespace CALRELIO.Web.Service
{
    /// <summary>
    /// Order 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Order : IHttpHandler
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
                string ProductId = "";
                string Address = "";
                string Types = "";
                // A types value in the query string is used even if the form also posts one.
                if ((context.Request.QueryString["types"] ?? context.Request.Form["types"]) != null)
                {
                    Types = (context.Request.QueryString["types"] ?? context.Request.Form["types"]);
                }
                if (context.Request.Params["productid"] != null)
                {
                    ProductId = context.Request.Params["productid"];
                }
                if (context.Request.Params["address"] != null)
                {
                    Address = context.Request.Params["address"];
                }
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
                CALRELIO.Model.ProductOrder m = new CALRELIO.Model.ProductOrder();
                CALRELIO.BLL.ProductOrder bll = new CALRELIO.BLL.ProductOrder();
                m.addtime = Assistant.GetSystemTime();
                m.content = Content;
                m.email = Email;
                m.name = Name;
                m.phone = Phone;
                m.qq = QQ;
                m.states = 1;
                m.title = Title;
                // types and productid must both be present as integers, since int.Parse throws on
                // the empty default and no order is then added. For example, types=2 and
                // productid=15 store 2 and 15.
                m.types = int.Parse(Types);
                m.productid = int.Parse(ProductId);
                m.address = Address;
                // The reply reflects only the boolean returned by the business layer's Add.
                if (bll.Add(m))
                {
                    context.Response.Write("添加成功");
                }
                else
                {
                    context.Response.Write("添加失败");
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
