/*
 * Page base class whose constructor checks the login cookies through Cookies before any page code
 * runs. A missing login, or a user type other than admin, registers an alert and a top-window
 * redirect to the admin login page. The check only registers a client script, so the derived page
 * still runs on the server and the browser leaves after the response arrives.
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
    /// <summary>
    /// 判断 UI 层 ADMIN 具有访问权限
    /// </summary>
    public class Admin_Login_States_Ctrl : System.Web.UI.Page
    {

        /// <summary>
        /// 权限判断构造函数
        /// </summary>
        public Admin_Login_States_Ctrl()
        {
            //判断是否登陆
            if (Cookies.LoginState())
            {
                string ID = Cookies.Id();
                string Types = Cookies.Type();
                if (ID == "")
                {
                    MessageBox.ShowAndRedirects(this, "系统安全中心检测出您似乎没有登录，或登录已超时，请重新登录。每次登录有效期为60分钟。", "/admin/login.aspx");
                }
                else
                {
                    // Exact, case-sensitive match against the decrypted types cookie that
                    // Cookies.UserLogin writes.
                    if (Types != "admin")
                    {
                        MessageBox.ShowAndRedirects(this, "系统安全中心检测出您有越权行为，页面将跳转。", "/admin/login.aspx");
                    }
                    else
                    {
                        // 具有后台管理权限
                    }
                }
            }
            else
            {
                MessageBox.ShowAndRedirects(this, "系统安全中心检测出您似乎没有登录，或登录已超时，请重新登录。每次登录有效期为60分钟。", "/admin/login.aspx");
            }
        }


    }
}
