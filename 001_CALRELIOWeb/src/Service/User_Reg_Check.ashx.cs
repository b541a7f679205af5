/*
 * Answers an ajax check on whether a user name is taken, as plain text. It returns "1" if the name
 * exists, "0" if it is free, and "2" when there are no parameters or the name is empty.
 */
using System.Web;
using System.Web.Services;
using CALRELIO.BLL;

namespace CALRELIO.Web.Service 
{
    /// <summary>
    /// User_Reg_Check 页面服务端接受客户端的请求注册账号是否存在（用户注册页面2部分用户名实时验证）
    /// 
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
   
  
    public class User_Reg_Check : IHttpHandler
    {
        /// <summary>
        /// 返回当前账号是否存在（供ajax调用）
        /// </summary>
        /// <param name="context"></param>
        public void ProcessRequest(HttpContext context)
        {
            if (context.Request.Params.Count == 0)//判断没有任何参数
            {
                context.Response.Write("2");//完不能验证
                return;
            }

            // The content type is set after the no-parameter return, so that "2" goes out with the
            // default type.
            context.Response.ContentType = "text/plain";//直接接受文本
            string checkname = "";            
            if (context.Request.Params["name"] != null)
            {
                checkname = context.Request.Params["name"];//获取账号
            }

            // The name is not trimmed, so only a truly empty value gets "2"; spaces are passed to
            // Exists unchanged.
            if (checkname == "")
            {
                context.Response.Write("2");//不能验证
                return;
            }

            //开始验证
            CALRELIO.BLL.U_Users BllUser = new U_Users();
            if (BllUser.Exists(checkname))//账号已存在
            {
                context.Response.Write("1");
            }
            else
            {
                context.Response.Write("0");//账号合法
            }
        }

        public bool IsReusable
        {
            get
            {
                // A new handler instance is created for each request.
                return false;
            }
        }
    }
}
