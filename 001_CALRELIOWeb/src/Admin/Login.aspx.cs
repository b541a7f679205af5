/*
 * Handles admin login. btnLogin_Click1 works in a fixed order: the session's failure counter, then
 * the captcha, then the credentials. The captcha is compared case-insensitively and cleared from
 * the session either way, so each code can be tried once. The user name and password are trimmed
 * and passed through PageValidate.InputText with a limit of 30 before the business-layer lookup.
 * Exactly one match writes the admin cookie and redirects to default.aspx; anything else raises
 * the failure count.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.Assist;
using CALRELIO.BLL;
using CALRELIO.Model;

namespace CALRELIO.Web.Admin
{
    public partial class Login :System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        
        }

        protected void btnLogin_Click(object sender, ImageClickEventArgs e)
        {

        }

        protected void btnLogin_Click1(object sender, ImageClickEventArgs e)
        {
            ///错误次数
            if (Session["PassErrorCountAdmin"] != null && Session["PassErrorCountAdmin"].ToString() != "")
            {
                // The counter is 1 after the first failure, so after four failures it reads 4 and
                // the next click is refused with the login button disabled.
                if (Convert.ToInt32(Session["PassErrorCountAdmin"]) > 3)//如果超过3次
                {
                    //lock
                    txtUsername.Enabled = true;
                    txtPass.Enabled = true;
                    btnLogin.Enabled = false;
                    lblMsg.Text = ("对不起，你错误登录了三次，系统登录锁定！");
                    return;
                }
            }

            //确认验证码
            if (Session["CheckCode"] != null && Session["CheckCode"].ToString() != "")
            {
                // Comparing lower-cased strings makes "aB3" match "AB3".
                if (Session["CheckCode"].ToString().ToLower() != CheckCode.Text.ToLower())
                {
                    lblMsg.Text = "您填写的验证码不正确 !";
                    Session["CheckCode"] = null;
                    return;
                }
                // The code is cleared on success too, so a later attempt needs a fresh captcha.
                Session["CheckCode"] = null;
            }
            else
            {
                // With no code in the session the user is sent back to login.aspx, and
                // Response.Redirect ends the response, so the credential check below does not run.
                Response.Redirect("login.aspx");
            }


            //登录
            string loginName = PageValidate.InputText(txtUsername.Text.Trim(), 30);
            string pwd = PageValidate.InputText(txtPass.Text.Trim(), 30);

            CALRELIO.BLL.Admin bll = new CALRELIO.BLL.Admin();
            List<CALRELIO.Model.Admin> model = bll.GetModelListForLogin(loginName, pwd);

            // A count other than 1 covers both no match and several matches, and either one counts
            // as a failure.
            if (model.Count != 1)
            {
                lblMsg.Text = "登陆失败：用户名或密码错误。 ";
                ///计数一次错误
                if (Session["PassErrorCountAdmin"] != null && Session["PassErrorCountAdmin"].ToString() != "")
                {
                     int countRecord = Convert.ToInt32(Session["PassErrorCountAdmin"]);
                     Session["PassErrorCountAdmin"] = countRecord + 1;
                }
                else
                {
                    Session["PassErrorCountAdmin"] = 1;
                }

            }
            else
            {
                // The "admin" type written here is the value Index.aspx checks before it renders
                // the admin frameset.
                Cookies.UserLogin(model[0].nikename, model[0].id.ToString(),"admin");//底层模块，用户登录后，对Cookies的操作
                
                Response.Redirect("default.aspx");
            }
        }
    }
}
