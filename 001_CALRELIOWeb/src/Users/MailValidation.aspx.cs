/*
 * Confirms a user's email address from a link carrying the account name and email in the query
 * string. When the button is clicked, it looks up the user by name. It accepts the request only if
 * the email matches the stored one and the entered code equals the first seven characters of
 * DESEncrypt.Encrypt applied to the account name. On a match, it stores a validation record with
 * the time, email and user id, then redirects to login.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.Assist;
using CALRELIO.BLL;
namespace CALRELIO.Web.Users
{
    public partial class MailValidation : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnok_Click(object sender, EventArgs e)
        {
            // Requires a non-empty name parameter; otherwise the browser is sent to /index.html.
            if (Request.QueryString["name"] != null && !string.IsNullOrEmpty(Request.QueryString["name"].ToString()) && 
                Request.QueryString["name"].ToString() != "")
            {
            string accountnumber = Request.QueryString["name"].ToString();
            CALRELIO.BLL.U_Users userbll = new U_Users();
            CALRELIO.Model.U_Users user = userbll.GetModel(accountnumber);
            // All three checks must pass. A wrong email or code falls to the same "验证码错误" message,
            // with nothing saved.
            if (user != null && user.Email == Request.QueryString["email"] && txtcode.Text.Trim() == DESEncrypt.Encrypt(accountnumber).Substring(0,7))
            {
                CALRELIO.BLL.U_Emali_Validation bll = new U_Emali_Validation();
                CALRELIO.Model.U_Emali_Validation model = new CALRELIO.Model.U_Emali_Validation();
                // The record only links user id, email and time; the user row itself is not
                // updated here.
                model.addtime = Assistant.GetSystemTime();
                model.Email = Request.QueryString["email"].ToString();
                model.UserId = user.Id;
                if (bll.Add(model))
                {
                    MessageBox.ShowAndRedirects(this, "验证成功，欢迎您成为示例网一员，请登录。", "login.aspx");
                }
                else
                {
                    MessageBox.ShowAndRedirects(this, "邮箱验证不成功，请以后再来验证，或联系管理员","login.aspx");
                }
            }
            else
            {
                MessageBox.ShowFail(this, "验证码错误，请查收邮件。");
            }
            }
            else
            {
                MessageBox.ShowAndRedirects(this, "参数错误","/index.html");
            }
        }
    }
}
