/*
 * HTTP handler that returns HTML option elements for ProductList entries under one parent, for
 * filling a select list on the client. A non-blank id picks the parent; otherwise the parent is 1.
 * The matching entries are fetched ordered by orders, and each becomes one option with the entry's
 * id as value and its name as text. The fragment is written as text/html.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using CALRELIO.BLL;
using CALRELIO.Model;
using CALRELIO.Assist;

namespace CALRELIO.Web.Service
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]

    public class ProductListFather : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            CALRELIO.BLL.ProductList bll = new CALRELIO.BLL.ProductList();
            List<CALRELIO.Model.ProductList> list = new List<CALRELIO.Model.ProductList>();

            System.Text.StringBuilder sbStb = new System.Text.StringBuilder();
            // A present but non-numeric id still takes this branch. TryParse then leaves fatherid
            // at 0, so "abc" queries fatherid=0.
            if (context.Request.Params["id"] != null && context.Request.Params["id"] != "")
            {
                int fatherid;
                int.TryParse(context.Request.Params["id"], out fatherid);
                // fatherid is an int here, so only digits enter the SQL fragment.
                list = bll.GetModelList("fatherid=" + fatherid + " order by orders");
                for (int i = 0; i < list.Count; i++)
                {
                    sbStb.AppendFormat("<option value='{0}'>{1}</option>",
                        list[i].id,
                        list[i].name
                        );
                }
            }
            else
            {
                // Without an id, the top-level entries under parent 1 are returned.
                list = bll.GetModelList("fatherid=1 order by orders");
                for (int i = 0; i < list.Count; i++)
                {
                    sbStb.AppendFormat("<option value='{0}'>{1}</option>",
                        list[i].id,
                        list[i].name
                        );
                }
            }
            // The body is only a series of option tags, with no surrounding select or document.
            context.Response.ContentType = "text/html";
            context.Response.Write(sbStb.ToString());
        }

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new handler instance for each request.
                return false;
            }
        }
    }
}
