/*
 * Serves a captcha image: it picks four characters from a fixed set and stores them in
 * Session["CheckCode"]. It then draws them over six random silver lines on a 72×26 PNG and sends
 * that PNG with caching turned off.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.SessionState;

namespace CALRELIO.Web.Admin
{
    /// <summary>
    /// 登录验证码：随机四个字符存入 Session["CheckCode"]，画成图片输出
    /// </summary>
    public class CheckCode : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            const string chars = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";
            Random rnd = new Random();
            string code = "";
            for (int i = 0; i < 4; i++)
                code += chars[rnd.Next(chars.Length)];
            // Session is available here only because the class implements IRequiresSessionState.
            context.Session["CheckCode"] = code;

            using (Bitmap bmp = new Bitmap(72, 26))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                for (int i = 0; i < 6; i++)
                    g.DrawLine(Pens.Silver, rnd.Next(72), rnd.Next(26), rnd.Next(72), rnd.Next(26));
                // Each character sits 17 pixels right of the last, starting at x=2 (2, 19, 36,
                // 53), with a random vertical offset of 0 to 3 pixels.
                for (int i = 0; i < code.Length; i++)
                    g.DrawString(code[i].ToString(), font, Brushes.DarkBlue, 2 + i * 17, rnd.Next(4));
                bmp.Save(ms, ImageFormat.Png);
                context.Response.ContentType = "image/png";
                // NoCache keeps the browser from showing an old image whose code no longer matches
                // the session.
                context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                context.Response.BinaryWrite(ms.ToArray());
            }
        }

        /// <summary>
        /// Returning false means ASP.NET creates a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }
    }
}
