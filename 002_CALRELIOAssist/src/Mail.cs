/*
 * Sends HTML mail over SMTP with fixed server and sender settings. UserRegMailValidation loads a
 * body template from disk through FileHelper, fills in a code derived from the user name and hands
 * the result to SendEmail, which reports success as a bool.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net;
using System.Net.Mail;

namespace CALRELIO.Assist
{
    public class Mail
    {
        /// <summary> 
        /// 注册验证邮件出来
        /// true 成功发送邮件
        /// false 发送邮件失败
        /// </summary>
        /// <param name="mailTo">接收对象</param>
        /// <param name="username">用户名</param>
        /// <param name="mailSubject">邮件主题</param>
        /// <param name="mailContent">邮件内容</param>
        /// <returns></returns>
        public static bool UserRegMailValidation(string  mailTo, string username, string mailSubject, string mailContent)
        {
            // Every occurrence of "checkcode" in the template becomes the first seven characters
            // of DESEncrypt.Encrypt(username). Substring throws if that output is shorter than
            // seven, and a template read failure sends an empty body.
            return SendEmail(mailTo, mailSubject, FileHelper.GetTemplateReaderHelper(mailContent).Replace("checkcode", DESEncrypt.Encrypt(username).Substring(0, 7)));
        }


        /// <summary> 
        /// 使用SMTP 的信箱发送邮件
        /// </summary> 
        /// <param name="mailTo">接收对象</param> 
        /// <param name="mailSubject">邮件主题</param> 
        /// <param name="mailContent">邮件内容</param> 

        public static bool SendEmail(string mailTo, string mailSubject, string mailContent)
        {
            string smtpserver = "smtp.mxhichina.com";
            string mailfrom = "check@site.example";
            string password = "YOUR_SMTP_PASSWORD";

            //创建一个邮件客户端对象
            SmtpClient client = new SmtpClient();
            //邮件采用网络投递方式发送
            client.DeliveryMethod = SmtpDeliveryMethod.Network;
            client.Host = smtpserver;
            //指定邮件服务器验证所用的凭据
            client.Credentials = new NetworkCredential(mailfrom, password);
            //创建邮件地址对象
            MailAddress from = new MailAddress(mailfrom, "示例网站 Site.example", System.Text.Encoding.UTF8);
            // The recipient's display name is the address itself; an address MailAddress cannot
            // parse throws FormatException here, before the try.
            MailAddress to = new MailAddress(mailTo, mailTo, System.Text.Encoding.UTF8);
            //创建一个新的邮件信息对象
            MailMessage message = new MailMessage(from, to);

            message.Subject = mailSubject;
            message.Body = mailContent;
            message.BodyEncoding = System.Text.Encoding.UTF8;
            message.IsBodyHtml = true;
            message.Priority = MailPriority.Low;
            // Only SmtpException becomes false; other exceptions from Send escape, though the
            // finally block still disposes the message and the client.
            try
            {
                client.Send(message);//正式发送
                return true;
            }
            catch (SmtpException)
            {
                return false;
            }
            finally
            {
                message.Dispose();
                client.Dispose();
            }
        }

    }
}
