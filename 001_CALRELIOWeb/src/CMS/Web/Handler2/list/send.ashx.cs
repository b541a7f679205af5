/*
 * Handler that only sets the plain-text content type and writes no body; IsReusable being false
 * means a new instance serves each request.
 */
using System.Web;

namespace CMS.Web.Handler2.list
{
    /// <summary>
    /// send 的摘要说明
    /// </summary>
    public class send : IHttpHandler
    {
        
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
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
