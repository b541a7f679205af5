/*
 * Registers a user from the name, pass and email request values and answers in plain text. It
 * returns "1" on success, and "2" when there are no parameters, the name exists or the add fails.
 * After the user row is added, a U_fund row with money 0 is created for it, and a validation mail
 * goes out when an email was given.
 */
using System;
using System.Web;
using System.Web.Services;
using CALRELIO.BLL;
using CALRELIO.Model;
using CALRELIO.Assist;

namespace CALRELIO.Web.Service {
    /// <summary>
    /// UserCheck 用户注册ashx服务端代码，页面Regiest进行调用(技术涉及ajax,跨域等)
    /// 
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
   
    public class UserReg:IHttpHandler
    {
        /// <summary>
        /// 返回账号是否注册，供ajax调用
        /// </summary>
        /// <param name="context"></param>
        public void ProcessRequest(HttpContext context)
        {
            // The response is plain text so the ajax caller can compare it directly with "1" or
            // "2".
            context.Response.ContentType = "text/plain";//直接接受文本

            if (context.Request.Params.Count==0)//判断没有任何参数
            {
                context.Response.Write("2");//完不能验证
                return;
            }
           
            // Any value not sent stays an empty string instead of null.
            string name = "", pass = "", email = "";
            if (context.Request.Params["name"] != null)
            {
                name = context.Request.Params["name"];
            }
            if (context.Request.Params["pass"] != null)
            {
                pass = context.Request.Params["pass"];
            }
            if (context.Request.Params["email"] != null)
            {
                email = context.Request.Params["email"];
            }


            ///注册
            CALRELIO.BLL.U_Users bllUser = new CALRELIO.BLL.U_Users();
            // The trimmed name is the one checked here and the one stored below.
            if (bllUser.Exists(name.Trim()))
            {
                context.Response.Write("2");
                return;
            }
            else
            {
                CALRELIO.Model.U_Users modelUser = new CALRELIO.Model.U_Users();
                modelUser.Names = name.Trim();
                // The stored password is DESEncrypt.Encrypt applied to the trimmed input.
                modelUser.Pass =DESEncrypt.Encrypt( pass.Trim());
                modelUser.NikeNames = name.Trim();
                modelUser.Email = email;
                modelUser.Addtime = Assistant.GetSystemTime();

                if (bllUser.Add(modelUser))//账户添加成功
                {

                    //但还需要为账户添加基金账户
                    CALRELIO.BLL.U_fund bll = new CALRELIO.BLL.U_fund();
                    CALRELIO.Model.U_fund model = new CALRELIO.Model.U_fund();
                    model.addtime = Assistant.GetSystemTime();
                    model.money = 0;
                    // The fund row is linked to the user through modelUser.Id, read after
                    // bllUser.Add has run.
                    model.userid = modelUser.Id;
                    bll.Add(model);

                    // The mail is sent only when an email was given; the result of bll.Add for the
                    // fund row is not read.
                    if (email!="")
                    {
                        Mail.UserRegMailValidation(email, name, "阿土鲁邮箱验证信息", "../MailTemplate/MailValidation.html");
                    }

                    // This is the only path that answers "1".
                    context.Response.Write("1");//前端显示
                }
                else
                {
                    context.Response.Write("2");
                }
            }
          
        }

         

        public bool IsReusable
        {
            get
            {
                // False makes ASP.NET create a new handler instance for each request.
                return false;
            }
        }
    }
}
