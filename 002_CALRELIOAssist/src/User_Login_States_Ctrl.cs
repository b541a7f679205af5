/*
 * Page base class that mirrors the admin check for ordinary users. Its constructor requires a
 * login according to Cookies.LoginState and a decrypted type of exactly "user"; otherwise it
 * registers an alert and a top-window redirect to the home page. Like the admin version, it only
 * registers a client script, so the derived page still runs on the server. UsersCtrl beside it is
 * internal and holds nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CALRELIO.Assist
{
    class UsersCtrl
    {
        public UsersCtrl() 
        { 
        
        }
    }


    /// <summary>
    /// 判断 UI 层 USER 具有 USER 权限访问
    /// </summary>
    public class User_Login_States_Ctrl : System.Web.UI.Page
    {

        /// <summary>
        /// 判断用户访问权限
        /// </summary>
        public User_Login_States_Ctrl()
        {
            //判断是否登陆
            if (Cookies.LoginState())
            {
                string ID = Cookies.Id();
                string Types = Cookies.Type();

                if (ID == "")
                {
                    MessageBox.ShowAndRedirects(this, "系统安全中心检测出您似乎没有登录，或登录已超时，请重新登录。每次登录有效期为60分钟。", "/index.html");
                }
                else
                {
                    if (Types != "user")
                    {
                        MessageBox.ShowAndRedirects(this, "系统安全中心检测出您有越权行为，将跳转到首页。。", "/index.html");
                    }
                    else
                    {
                    }
                }
            }
            else
            {
                MessageBox.ShowAndRedirects(this, "系统安全中心检测出您似乎没有登录，或登录已超时，请重新登录。每次登录有效期为60分钟。", "/index.html");
            }

        }


    }
}
