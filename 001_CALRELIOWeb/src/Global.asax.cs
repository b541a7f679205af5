/*
 * Rewrites incoming request paths before ASP.NET picks a handler. Application_BeginRequest first
 * matches each path segment against the real files and folders without regard to case. Then, when
 * a static page under /html or /index.html is absent and WebConfig record 3 has value "0", it
 * sends the request to the page that builds that output. The other application and session events
 * are empty.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;

namespace CALRELIO.Web
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {

        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            //链接中的大小写可能与文件不同（如 /admin/login.aspx），逐段找到实际存在的文件或目录
            string path = Request.Path;
            string physical = Server.MapPath("~/");
            string resolved = "";
            // Each segment that is not an exact file or folder is matched case-insensitively
            // against the entries of its parent folder. For example, /admin/login.aspx becomes
            // /Admin/Login.aspx when those are the names on disk. An unmatched segment is kept as
            // written. The Directory.Exists check skips the scan once an earlier segment has led
            // to a path that is not a folder.
            foreach (string segment in path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string name = segment;
                string next = System.IO.Path.Combine(physical, segment);
                if (!System.IO.File.Exists(next) && !System.IO.Directory.Exists(next) && System.IO.Directory.Exists(physical))
                {
                    foreach (string entry in System.IO.Directory.GetFileSystemEntries(physical))
                    {
                        if (string.Equals(System.IO.Path.GetFileName(entry), segment, StringComparison.OrdinalIgnoreCase))
                        {
                            name = System.IO.Path.GetFileName(entry);
                            next = entry;
                            break;
                        }
                    }
                }
                physical = next;
                resolved += "/" + name;
            }
            // Split drops the trailing slash, so it is added back here; without this, a request
            // for / would resolve to an empty string.
            if (path.EndsWith("/"))
                resolved += "/";
            //动态模式下静态页不存在时，转给生成它的页面
            Match page = Regex.Match(resolved, @"^/html/(\d+)(_(\d+))?\.html$", RegexOptions.IgnoreCase);
            // The pattern accepts /html/{n}.html or /html/{n}_{m}.html. For /html/12.html the
            // request goes to List.aspx with q=12.html, and for /html/12_34.html it goes to
            // alone.aspx with q=34.html, with the original query string appended. /index.html
            // becomes /Default.aspx and is rewritten below. None of this happens when a file
            // exists at the resolved physical path.
            if (!System.IO.File.Exists(physical) && (page.Success || resolved.ToLower() == "/index.html") && new CALRELIO.BLL.WebConfig().GetModel(3).value == "0")
            {
                if (!page.Success)
                    resolved = "/Default.aspx";
                else
                {
                    Context.RewritePath(page.Groups[3].Success ? "/alone.aspx" : "/List.aspx", "", "q=" + (page.Groups[3].Success ? page.Groups[3] : page.Groups[1]) + ".html&" + Request.Url.Query.TrimStart('?'));
                    return;
                }
            }
            // Rewrites only when the case correction changed the path, keeping the query string
            // without its leading '?'.
            if (resolved != path && resolved != "")
                Context.RewritePath(resolved, "", Request.Url.Query.TrimStart('?'));
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
