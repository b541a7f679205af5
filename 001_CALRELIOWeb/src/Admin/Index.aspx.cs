/*
 * Serves as the admin entry page and checks the login cookie itself. A logged-in admin gets a
 * frameset written straight into the response, with a top frame and a left, switch and main frame
 * column. Any other logged-in account type is told it lacks rights and is sent to /users/. A
 * visitor who is not logged in gets a script alert and is sent to /admin/login.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.Assist;

using CALRELIO.BLL;
using CALRELIO.Model;

namespace CALRELIO.Web.Admin
{
    public partial class _default : System.Web.UI.Page
    {
        //这是权限检验，所有权限分为三大块 
        //1=admin第一大块 从这里跳转到frame页面，这页面因为是框架，又看到子框架
        //2=users 第二大块 子app，2012改版后，用户不可以再这里登录了，而是通过跳出窗口登录
        //3=mcss 第三大块，移动端程序    
        protected void Page_Load(object sender, EventArgs e)
        {
            // LoginState decides whether any account is logged in, and Type then separates admin
            // accounts from the other kinds.
            if (Cookies.LoginState())//cookies验证通过了
            {
                if (Cookies.Type() == "admin")//已登录的是管理员账号 （三种账号都不一样）
                {
                    //控制中心页面（确保允许从这里已可以登录）
                    //故而使用以下方法进行装填
                    Response.Write("<frameset rows='66,*' cols='*' framespacing='0' frameborder='no' border='0'>"+
                        "    <frame src='top.html' name='topFrame' scrolling='No' noresize='noresize' id='topFrame'" +
                        "           title='DORTEZA 阿图鲁网站管理系统后台'/>"+
                        "    <frameset id='attachucp' framespacing='0' border='0' frameborder='no' cols='198,9,*'" +
                        "        rows='*'>"+
                        "        <frame scrolling='auto' noresize='' border='0' name='leftFrame' src='left.html'>" +
                        "        </frame>"+
                        "        <frame id='leftbar' scrolling='no' border='0' noresize='' name='switchFrame' src='swich.html'>"+
                        "        </frame>"+
                        "        <frame scrolling='yes' noresize='' border='0' name='mainFrame' src='right.html'>"+
                        "        </frame>    "+
                        "</frameset></frameset><noframes></noframes>"); 
 
                }
                else
                {
                    // The message and the redirect go through MessageBox, so the frameset is never
                    // written for a non-admin account.
                    MessageBox.ShowAndRedirect(this, "系统安全中心检测出您有越权行为，页面将跳转。","/users/");//控制中心页面（这类账号是进入用户控制中心）
                }
            }
            else
            {
                // The alert and the redirect are client script written into the response, so they
                // take effect only when the browser runs that script.
                Response.Write("<Script Language='JavaScript'>window.alert('系统安全中心检测出您似乎没有登录，或登录已超时，请重新登录。每次登录有效期为60分钟。');window.location.href ='/admin/login.aspx'</script>"); //未登录
            }
        }
    }
}
