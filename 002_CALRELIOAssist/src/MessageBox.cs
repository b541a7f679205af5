/*
 * Wraps ClientScriptManager to push JavaScript feedback into a Web Forms page. Each method builds
 * a script string with the message escaped by HttpUtility.JavaScriptStringEncode and registers it
 * for rendering, except ShowConfirm, which attaches it to a control's onclick. The tip methods
 * call ShowSuccessTip, ShowFailTip and ShowLoadingTip, which the page itself must define.
 * Registration is keyed by the page type plus a key name, and ClientScriptManager emits only the
 * first script registered for a given type and key. Within one request, therefore, only one
 * "myscript" block and one "message" startup script appear.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

namespace CALRELIO.Assist
{
    public class MessageBox
    { 
        /// <summary>
        /// 弹出消息框
        /// </summary>
        /// <param name="page">需要弹出消息框的webform页面</param>
        /// <param name="Message">需要提示出的消息</param>
        public static void Show(Page page, string msg)
        {
            // RegisterClientScriptBlock renders near the top of the form, so the tip function must
            // already be defined when this block runs.
            page.ClientScript.RegisterClientScriptBlock(page.GetType(), "myscript", "<script>ShowSuccessTip('" + HttpUtility.JavaScriptStringEncode(msg) + "');</script>");

        }
        
        /// <summary>
        /// 提示信息，并且返回上一页面
        /// </summary>
        /// <param name="page"></param>
        /// <param name="msg"></param>
        public static void ShowAndUp(Page page, string msg)
        {
            // Shows the tip and then steps browser history back one entry in the same block; it
            // shares the "myscript" key, so it is dropped if another tip was registered first.
            page.ClientScript.RegisterClientScriptBlock(page.GetType(), "myscript", "<script>ShowSuccessTip('" + HttpUtility.JavaScriptStringEncode(msg) + "');</script><script language=javascript>history.go(-1);</script>");

        }

        
        /// <summary>
        /// 成功提示
        /// </summary>
        /// <param name="page">需要弹出消息框的webform页面</param>
        /// <param name="Message">需要提示出的消息</param>
        public static void ShowSuccess(Page page, string msg)
        {
            page.ClientScript.RegisterClientScriptBlock(page.GetType(), "myscript", "<script>ShowSuccessTip('" + HttpUtility.JavaScriptStringEncode(msg) + "');</script>");
        }

        /// <summary>
        /// 失败提示
        /// </summary>
        /// <param name="page"></param>
        /// <param name="msg"></param>
        public static void ShowFail(Page page, string msg)
        {
            page.ClientScript.RegisterClientScriptBlock(page.GetType(), "myscript", "<script>ShowFailTip('" + HttpUtility.JavaScriptStringEncode(msg) + "');</script>");

        }


        /// <summary>
        /// 加载信息
        /// </summary>
        /// <param name="page"></param>
        /// <param name="msg"></param>
        public static void ShowLoading(Page page, string msg)
        {

            page.ClientScript.RegisterClientScriptBlock(page.GetType(), "myscript", "<script>ShowLoadingTip('" + HttpUtility.JavaScriptStringEncode(msg) + "');</script>");
        }







        /// <summary>
        /// 删除时询问
        /// </summary>
        /// <param name="Control">触发事件的Control，例如Button</param>
        /// <param name="msg">提示信息</param>
        public static void ShowConfirm(WebControl Control, string msg)
        {

            // Returning confirm's result from onclick lets Cancel stop the click, so the button
            // does not post back.
            Control.Attributes.Add("onclick", "return confirm('" + HttpUtility.JavaScriptStringEncode(msg) + "');");


        }



        /// <summary>
        /// 弹出消息对话框,并且页面跳转
        /// </summary>
        /// <param name="page"></param>
        /// <param name="Message"></param>
        /// <param name="url"></param>
        public static void ShowAndRedirect(Page page, string msg, string url)
        {
            // Startup scripts render at the end of the form. The tip shows immediately and
            // navigation follows after a 3000 ms timer; the URL is escaped for a double-quoted
            // string.
            page.ClientScript.RegisterStartupScript(page.GetType(), "message", "<script language='javascript'  >ShowSuccessTip('" + HttpUtility.JavaScriptStringEncode(msg) + "'); setTimeout('a()',3000); function a() { window.location=\"" + HttpUtility.JavaScriptStringEncode(url) + "\"}</script>");
        }


        /// <summary>
        /// 页面中输出脚本,并且页面跳转
        /// </summary>
        /// <param name="page"></param>
        /// <param name="msg"></param>
        /// <param name="url"></param>
        public static void ShowAndRedirects(Page page, string msg, string url)
        {
            StringBuilder strScript = new StringBuilder();
            strScript.Append("<script language='javascript' defer>");
            // Encoded for a single-quoted literal, so quotes or line breaks in the message cannot
            // end the string.
            strScript.AppendFormat("alert('{0}');", HttpUtility.JavaScriptStringEncode(msg));
            // top.location replaces the outermost window, so a page shown inside a frame navigates
            // the whole frameset away.
            strScript.AppendFormat("top.location.href='{0}';", HttpUtility.JavaScriptStringEncode(url));
            strScript.Append("</script>");
            page.ClientScript.RegisterStartupScript(page.GetType(), "message", strScript.ToString());
        }

        /// <summary>
        /// 页面js alert
        /// </summary>
        /// <param name="page"></param>
        /// <param name="msg"></param>
        public static void Showalert(Page page, string msg)
        {
            StringBuilder strScript = new StringBuilder();
            strScript.Append("<script language='javascript' defer>");
            strScript.AppendFormat("alert('{0}');", HttpUtility.JavaScriptStringEncode(msg));
            strScript.Append("</script>");
            page.ClientScript.RegisterStartupScript(page.GetType(), "message", strScript.ToString());
        }

        /// <summary>
        /// 输出脚本
        /// </summary>
        /// <param name="page"></param>
        /// <param name="script"></param>
        public static void ResponseScript(Page page, string script)
        {
            // The script text is inserted unescaped, so callers must supply valid JavaScript; it
            // shares the "message" key with the alert and redirect helpers.
            page.ClientScript.RegisterStartupScript(page.GetType(), "message", "<script language='javascript' defer>" + script + "</script>");
        }



    }
}
