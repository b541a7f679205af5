/*
 * Login endpoint that answers with a one-character code. It writes "0" when name or pass is
 * missing, "1" when the login succeeds, and "2" for an unknown name or wrong password. On success
 * it sets the login cookie with the role "user", and it records the time, user id and IP through
 * U_LoginRecode. The password is checked in encrypted form: DESEncrypt.Encrypt(pass) is passed to
 * GetModelListForLogin.
 */
using System.Web;
using System.Web.Services;
using System.Collections.Generic;

namespace CALRELIO.Web.Service
{
    /// <summary>
    /// userlogin 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class userlogin : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            // Request.Params merges query string, form, cookies and server variables, so this
            // count is rarely 0; when it is 0, nothing is written at all.
            if (context.Request.Params.Count != 0)
            {
                context.Response.ContentType = "text/plain";
                string name = "";
                string pass = "";
                if (context.Request.Params["name"] != null)
                {
                    name = context.Request.Params["name"];
                }
                if (context.Request.Params["pass"] != null)
                {
                    pass = context.Request.Params["pass"];
                }
                // A missing parameter and an empty one both count as "" and give "0".
                if (name == "" || pass == "")
                {
                    context.Response.Write("0");
                }
                else
                {
                    BLL.U_Users bll=new BLL.U_Users();
                    // An unknown name gives the same "2" as a wrong password, so the caller cannot
                    // tell them apart.
                    if (bll.Exists(name))
                    {
                        List<Model.U_Users> model = bll.GetModelListForLogin(name, CALRELIO.Assist.DESEncrypt.Encrypt(pass));
                        if (model.Count > 0)
                        {
                            // The first matching user is logged in.
                            CALRELIO.Assist.Cookies.UserLogin(model[0].Names, model[0].Id.ToString(), "user");
                            BLL.U_LoginRecode loginrecode=new BLL.U_LoginRecode();
                            Model.U_LoginRecode loginmodel=new Model.U_LoginRecode();
                            loginmodel.addtime = CALRELIO.Assist.Assistant.GetSystemTime();
                            loginmodel.Userid = model[0].Id;
                            loginmodel.ip = CALRELIO.Assist.GetIp.getIPAddress();
                            // The login record is written only after the cookie has been set.
                            loginrecode.Add(loginmodel);
                            context.Response.Write("1");
                        }else
                        {
                            context.Response.Write("2");
                        }
                    }else
                    {
                        context.Response.Write("2"); 
                    }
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
