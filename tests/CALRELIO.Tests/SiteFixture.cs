/*
 * Runs the site as a separate process for the tests and gives them a small HTTP client.
 * SiteFixture picks a free loopback port, copies the web root to a temp folder named after that
 * port, deletes the copied database file and runs start.sh with the port and folder in the
 * environment. It then polls /jiami.aspx until the site answers. xUnit builds one fixture for the
 * "site" collection and, after the last test, calls Dispose, which runs start.sh stop. Browser
 * carries cookies across requests, follows redirects, records the final URL and status, and fills
 * WebForms postbacks with the page's hidden fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace CALRELIO.Tests
{
    /// <summary>
    /// Starts the site the README way (start.sh) on a free loopback port, in a copy of the web
    /// root with a database made fresh from the schema, and stops it after the tests.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        public readonly string BaseUrl;
        public readonly string Web;
        private readonly int port;

        public SiteFixture()
        {
            // Port 0 lets the OS choose a free port. The listener is stopped at once so that
            // start.sh can bind the port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Web = Path.Combine(Path.GetTempPath(), "calrelio-web-" + port);
            // A folder left from an earlier run on the same port is removed first, since Copy does
            // not overwrite.
            if (Directory.Exists(Web)) Directory.Delete(Web, true);
            Copy(TestDatabase.WebRoot, Web);
            // With the copied database gone, start.sh has to create a new one.
            File.Delete(Path.Combine(Web, "App_Data", "CALRELIO.db"));
            Start("");
            // BaseUrl must be set before the readiness loop, which builds Browsers on it.
            BaseUrl = "http://127.0.0.1:" + port;
            // Up to 100 tries 300 ms apart (about 30 seconds). Only a WebException counts as not
            // ready, and the loop ends silently if the site never answers.
            for (int i = 0; i < 100; i++)
            {
                try { new Browser(this).Get("/jiami.aspx"); break; }
                catch (WebException) { System.Threading.Thread.Sleep(300); }
            }
        }

        /// <summary>Runs a statement on the site's database (for rows no page of the site creates).</summary>
        public void Sql(string sql)
        {
            // Same as Scalar, with the output dropped.
            Scalar(sql);
        }

        /// <summary>Reads one value from the site's database.</summary>
        public string Scalar(string sql)
        {
            // Runs the sqlite3 command line on the database file, with double quotes in the SQL
            // backslash-escaped inside the quoted argument. Only stdout is captured and trimmed,
            // so several rows come back as newline-separated lines and an error yields an empty
            // string.
            ProcessStartInfo psi = new ProcessStartInfo("sqlite3", "\"" + Path.Combine(Web, "App_Data", "CALRELIO.db") + "\" \"" + sql.Replace("\"", "\\\"") + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                string s = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return s.Trim();
            }
        }

        private void Start(string arg)
        {
            // Runs start.sh from the repository root with the port and web folder in CALRELIO_PORT
            // and CALRELIO_WEB. It blocks until the script returns, and the constructor's
            // readiness loop covers the site still starting after that.
            ProcessStartInfo psi = new ProcessStartInfo("bash", "start.sh " + arg);
            psi.WorkingDirectory = TestDatabase.RepoRoot;
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["CALRELIO_PORT"] = port.ToString();
            psi.EnvironmentVariables["CALRELIO_WEB"] = Web;
            using (Process p = Process.Start(psi)) { p.WaitForExit(); }
        }

        /// <summary>
        /// Recursive copy of files and then subfolders. File.Copy without overwrite throws if a
        /// target file already exists.
        /// </summary>
        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }

        public void Dispose()
        {
            Start("stop");
        }
    }

    /// <summary>
    /// Binds the name "site" to one shared SiteFixture for every class marked with that collection,
    /// so their tests run one after another against the same process.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }

    /// <summary>
    /// A browser: keeps cookies, follows redirects, and posts a WebForms page back with its
    /// hidden fields.
    /// </summary>
    public class Browser
    {
        private readonly SiteFixture site;
        public readonly CookieContainer Cookies = new CookieContainer();
        /// <summary>
        /// Path and query of the last response after redirects; Status holds its code.
        /// </summary>
        public string Url;
        public HttpStatusCode Status;

        public Browser(SiteFixture site) { this.site = site; }

        /// <summary>Sets the cookies Cookies.UserLogin writes (ids and types DES-encrypted, names plain).</summary>
        public Browser SignIn(string id, string name, string type)
        {
            Uri uri = new Uri(site.BaseUrl);
            Cookies.Add(uri, new Cookie("ids", HttpUtility.UrlEncode(CALRELIO.Assist.DESEncrypt.Encrypt(id)), "/"));
            Cookies.Add(uri, new Cookie("types", HttpUtility.UrlEncode(CALRELIO.Assist.DESEncrypt.Encrypt(type)), "/"));
            // Each cookie has path /, so it is sent to every page of the site.
            Cookies.Add(uri, new Cookie("names", HttpUtility.UrlEncode(name), "/"));
            return this;
        }

        public string Get(string path)
        {
            return Send(path, null, null);
        }

        public string Post(string path, Dictionary<string, string> form)
        {
            // Builds a urlencoded body, with keys and values encoded, in the dictionary's order.
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in form)
                sb.Append(sb.Length == 0 ? "" : "&").Append(HttpUtility.UrlEncode(kv.Key) + "=" + HttpUtility.UrlEncode(kv.Value));
            return Send(path, Encoding.UTF8.GetBytes(sb.ToString()), "application/x-www-form-urlencoded");
        }

        /// <summary>The page's hidden fields plus the given controls' values.</summary>
        private static Dictionary<string, string> Fields(string html, Dictionary<string, string> fields)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            // Matches only inputs written as type, name, id, value in that order. Fields given by
            // the caller override hidden ones with the same name.
            foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = HttpUtility.HtmlDecode(m.Groups[2].Value);
            foreach (KeyValuePair<string, string> kv in fields) form[kv.Key] = kv.Value;
            return form;
        }

        /// <summary>Posts the page back: its hidden fields plus the given controls' values.</summary>
        public string PostBack(string path, string html, Dictionary<string, string> fields)
        {
            return Post(path, Fields(html, fields));
        }

        /// <summary>Posts the page back as multipart/form-data with one file (name, file name, bytes).</summary>
        public string PostBackFile(string path, string html, Dictionary<string, string> fields, string fileField, string fileName, byte[] file)
        {
            return PostMultipart(path, Fields(html, fields), new string[] { fileField }, fileName, file);
        }

        /// <summary>Posts the page back as multipart/form-data with the given file fields left empty, as a browser does.</summary>
        public string PostBackEmptyFiles(string path, string html, Dictionary<string, string> fields, params string[] fileFields)
        {
            // An empty file name and no bytes make each file part look like an unfilled file
            // input.
            return PostMultipart(path, Fields(html, fields), fileFields, "", new byte[0]);
        }

        private string PostMultipart(string path, Dictionary<string, string> form, string[] fileFields, string fileName, byte[] file)
        {
            // A GUID in the boundary keeps it from appearing inside the part contents.
            string boundary = "----calrelio" + Guid.NewGuid().ToString("N");
            MemoryStream body = new MemoryStream();
            foreach (KeyValuePair<string, string> kv in form)
                Write(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + kv.Key + "\"\r\n\r\n" + kv.Value + "\r\n");
            foreach (string fileField in fileFields)
            {
                Write(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fileField + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                body.Write(file, 0, file.Length);
                Write(body, "\r\n");
            }
            // The closing boundary ends with two dashes.
            Write(body, "--" + boundary + "--\r\n");
            return Send(path, body.ToArray(), "multipart/form-data; boundary=" + boundary);
        }

        private static void Write(Stream s, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            s.Write(b, 0, b.Length);
        }

        private string Send(string path, byte[] body, string contentType)
        {
            // Absolute URLs are used as given, and paths are joined to BaseUrl.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(path.StartsWith("http") ? path : site.BaseUrl + path);
            req.CookieContainer = Cookies;
            req.UserAgent = "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36";
            // 120 seconds, allowing for slow first-hit page compilation on the site.
            req.Timeout = 120000;
            if (body != null)
            {
                req.Method = "POST";
                req.ContentType = contentType;
                using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            HttpWebResponse resp;
            // Error statuses raise WebException; taking the response from it returns 4xx and 5xx
            // bodies as text. Failures with no response are rethrown, which the fixture's
            // readiness loop relies on.
            try { resp = (HttpWebResponse)req.GetResponse(); }
            catch (WebException e)
            {
                if (e.Response == null) throw;
                resp = (HttpWebResponse)e.Response;
            }
            using (resp)
            using (StreamReader r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
            {
                // ResponseUri is the address after any redirects.
                Url = resp.ResponseUri.PathAndQuery;
                Status = resp.StatusCode;
                return r.ReadToEnd();
            }
        }
    }
}
