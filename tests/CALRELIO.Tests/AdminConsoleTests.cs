/*
 * Drives the admin console end to end through a Browser against the shared SiteFixture, checking
 * both the returned HTML and database rows read back with site.Scalar. Most tests sign in as the
 * administrator through Admin, open a page, and post it back through Submit. Submit rebuilds the
 * form a browser would send from the page's own fields, then applies the test's changes on top.
 * Tests that change shared state restore it afterwards, because every class in the "site"
 * collection shares one fixture. This state includes the admin password, WebInfo, WebConfig,
 * template images and menus. Within a test the order of calls matters; for example, the captcha
 * must be fetched before a login can fail on its code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using Form = System.Collections.Generic.Dictionary<string, string>;

namespace CALRELIO.Tests
{
    /// <summary>The admin console over HTTP: login, frames, password, site settings, static generation, menus.</summary>
    [Collection("site")]
    public class AdminConsoleTests
    {
        /// <summary>
        /// The fixture shared by the "site" collection: base URL, web root on disk, and the
        /// Sql/Scalar helpers that tests use to seed and inspect the database directly.
        /// </summary>
        private readonly SiteFixture site;

        public AdminConsoleTests(SiteFixture site) { this.site = site; }

        /// <summary>
        /// Each call gives a new Browser with its own cookies, signed in as id "1" with name and
        /// password "admin"; the password test resets that row so later sign-ins keep working.
        /// </summary>
        private Browser Admin() { return new Browser(site).SignIn("1", "admin", "admin"); }

        /// <summary>Opens the page at path and posts it back as a browser would: its text boxes and
        /// selected options as shown, with the given changes.</summary>
        private static string Submit(Browser b, string path, Form changes)
        {
            // The fetched page is handed to PostBack together with the form, so the post answers
            // exactly this page.
            string html = b.Get(path);
            Form form = new Form();
            // Only inputs whose tag contains type="text" are taken, so checkboxes, hidden and file
            // inputs are not sent from here. Name and value are read by separate matches, so
            // attribute order does not matter; a missing value attribute yields "" because a
            // failed match's group value is empty. Values are HTML-decoded, e.g. "&amp;" becomes
            // "&".
            foreach (Match m in Regex.Matches(html, "<input (?=[^>]*type=\"text\")[^>]*>"))
                form[Regex.Match(m.Value, "name=\"([^\"]*)\"").Groups[1].Value] = WebUtility.HtmlDecode(Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value);
            // An optional line break right after the opening tag is dropped, as browsers do. A
            // textarea whose content holds "<" does not match and is left out of the form.
            foreach (Match m in Regex.Matches(html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>\r?\n?([^<]*)</textarea>"))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            foreach (Match m in Regex.Matches(html, "<select name=\"([^\"]*)\"[\\s\\S]*?</select>"))
            {
                // Only one alternative captures per match, so concatenating groups 1 and 2 below
                // yields the matched option's value, whichever alternative matched.
                Match option = Regex.Match(m.Value, "<option selected=\"selected\" value=\"([^\"]*)\"|<option value=\"([^\"]*)\"");
                // A select with no option at all leaves its field unset.
                if (option.Success) form[m.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Value + option.Groups[2].Value);
            }
            // Changes are applied last, so they override scraped values and add fields the page
            // has no text box for, such as the clicked button.
            foreach (KeyValuePair<string, string> kv in changes) form[kv.Key] = kv.Value;
            return b.PostBack(path, html, form);
        }

        /// <summary>
        /// The same form is posted three times; what differs is whether the session holds a captcha
        /// code.
        /// </summary>
        [Fact]
        public void LoginRefusesMissingOrWrongCaptcha()
        {
            // "0000" is never a code: the handler draws no 0.
            Form form = new Form { { "txtUsername", "admin" }, { "txtPass", "admin" }, { "CheckCode", "0000" }, { "btnLogin.x", "5" }, { "btnLogin.y", "5" } };
            // A new browser has no session yet, so no captcha code exists for the first post.
            Browser b = new Browser(site);
            string page = b.Get("/admin/login.aspx");
            // No captcha shown yet, so no code in the session: sent back to a fresh login page.
            page = b.PostBack("/Admin/Login.aspx", page, form);
            // b.Url is the address after redirects: lower-case "login.aspx" marks a redirect to a
            // fresh login page, while "Login.aspx" marks the page rendered back by the postback.
            Assert.Equal("/Admin/login.aspx", b.Url);
            Assert.DoesNotContain("验证码不正确", page);
            // The captcha puts a code in the session; a wrong one is refused and used up.
            b.Get("/Admin/CheckCode.ashx");
            page = b.PostBack("/Admin/Login.aspx", page, form);
            Assert.Equal("/Admin/Login.aspx", b.Url);
            Assert.Contains("您填写的验证码不正确 !", page);
            // The third post sends the same wrong code again; the code was used up by the second
            // post, so this one takes the no-code path back to a fresh login page.
            b.PostBack("/Admin/Login.aspx", page, form);
            Assert.Equal("/Admin/login.aspx", b.Url);
            // No "ids" cookie was set, so none of the posts signed the browser in.
            Assert.Null(b.Cookies.GetCookies(new Uri(site.BaseUrl))["ids"]);
        }

        [Fact]
        public void ConsoleFramesetLoadsItsFramesForTheAdminOnly()
        {
            // An anonymous visitor gets a script redirect to the login page; a signed-in non-admin
            // member (id 5) gets a refusal page instead of the frameset.
            Assert.Contains("window.location.href ='/admin/login.aspx'", new Browser(site).Get("/Admin/default.aspx"));
            Assert.Contains("越权", new Browser(site).SignIn("5", "member", "user").Get("/Admin/default.aspx"));
            Browser b = Admin();
            string frames = b.Get("/admin/default.aspx");
            // Each of the four frames must be referenced by the frameset and served with status
            // 200 to the admin.
            foreach (string frame in new[] { "top.html", "left.html", "swich.html", "right.html" })
            {
                Assert.Contains("src='" + frame + "'", frames);
                b.Get("/Admin/" + frame);
                Assert.Equal(HttpStatusCode.OK, b.Status);
            }
            // Every page the menu links to is there.
            MatchCollection links = Regex.Matches(b.Get("/Admin/left.html"), "href=\"([^\"?]+)");
            // The href is captured up to any "?", so query strings are dropped. The count pins the
            // menu at 27 links, so adding or removing a link in left.html means changing this
            // number.
            Assert.Equal(27, links.Count);
            foreach (Match m in links)
            {
                // Each link is resolved segment by segment from the Admin folder, matching names
                // case-insensitively because the URLs do not always match the file names' case.
                // Once a segment is missing, found becomes null and stays null, e.g.
                // "Menu/List.aspx" looks up Admin/Menu, then List.aspx inside it.
                string found = Path.Combine(site.Web, "Admin");
                foreach (string part in m.Groups[1].Value.Split('/'))
                    if (found != null)
                        found = Array.Find(Directory.GetFileSystemEntries(found), e => string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase));
                Assert.True(found != null, m.Groups[1].Value + " is missing");
            }
        }

        [Fact]
        public void PasswordChangeNeedsTheOldPassword()
        {
            Browser b = Admin();
            // A wrong old password is refused, and the stored password is checked to be unchanged.
            string page = Submit(b, "/Admin/PasswordChange.aspx", new Form { { "TxtPWY", "nope" }, { "TxtPW1", "s3cret" }, { "TxtPW2", "s3cret" }, { "BtnSave", "保存" } });
            Assert.Contains("原密码错误", page);
            Assert.Equal("admin", site.Scalar("select password from Admin where id=1"));
            // The finally puts the password back to "admin" even if an assertion fails, since
            // Admin() in every other test depends on it.
            try
            {
                page = Submit(b, "/Admin/PasswordChange.aspx", new Form { { "TxtPWY", "admin" }, { "TxtPW1", "s3cret" }, { "TxtPW2", "s3cret" }, { "BtnSave", "保存" } });
                Assert.Contains("密码修改成功", page);
                Assert.Equal("s3cret", site.Scalar("select password from Admin where id=1"));
            }
            finally { site.Sql("update Admin set password='admin' where id=1"); }
        }

        [Fact]
        public void SiteInfoIsSavedAndShownByWebinfoTags()
        {
            Browser b = Admin();
            try
            {
                // TxtEmail and txturl are changed alongside the name; txturl is what the home page
                // later shows as the foot link text.
                string page = Submit(b, "/Admin/Update.aspx", new Form { { "TxtSiteName", "Kettle Works" }, { "TxtEmail", "tea@kettle.test" }, { "txturl", "Kettle foot words" }, { "BtnSave", "保存" } });
                Assert.Contains("修改成功", page);
                // companyname is not in the posted form and must keep its value; the fields are
                // joined with SQL "||" so one Scalar call checks all three.
                Assert.Equal("Kettle Works|tea@kettle.test|CALRELIO", site.Scalar("select websitename||'|'||email||'|'||companyname from WebInfo where id=1"));
                Assert.Contains("value=\"Kettle Works\"", b.Get("/Admin/Update.aspx"));
                // The home page is a generated file, so it must be regenerated before index.html
                // shows the new name and foot words.
                Submit(b, "/Admin/Static/Static.aspx", new Form { { "BtnStaticIndex", "生成首页" } });
                string home = b.Get("/index.html");
                Assert.Contains("Kettle Works", home);
                Assert.Contains(">Kettle foot words</a>", home);
            }
            finally { site.Sql("update WebInfo set websitename='CALRELIO', email='', footwords='http://localhost/' where id=1"); }
        }

        [Fact]
        public void LogoAndIconUploadsReplaceTheTemplateImages()
        {
            Browser b = Admin();
            string images = Path.Combine(site.Web, "template", "default", "images");
            // The original template images are read first so the finally block can write them back
            // byte for byte.
            byte[] logo = File.ReadAllBytes(Path.Combine(images, "logo.gif")), ico = File.ReadAllBytes(Path.Combine(images, "ico.ico"));
            try
            {
                byte[] gif = { 71, 73, 70, 56, 57, 97, 1, 0, 1, 0, 0, 0, 0, 59 };
                // PostBackFile sends the given bytes as the file field "FULogo" named "new.gif",
                // plus the clicked button; the upload overwrites the template's logo.gif whatever
                // the uploaded file name is.
                string page = b.PostBackFile("/Admin/Update.aspx", b.Get("/Admin/Update.aspx"), new Form { { "BtnUpLogo", "上传LOGO" } }, "FULogo", "new.gif", gif);
                Assert.Contains("上传成功", page);
                Assert.Equal(gif, File.ReadAllBytes(Path.Combine(images, "logo.gif")));
                Assert.Contains("src=\"/template/default/images/logo.gif\"", page);
                byte[] icon = { 0, 0, 1, 0, 1, 0 };
                page = b.PostBackFile("/Admin/Update.aspx", page, new Form { { "BtnIco", "上传图标" } }, "FUIco", "new.ico", icon);
                Assert.Contains("上传成功", page);
                Assert.Equal(icon, File.ReadAllBytes(Path.Combine(images, "ico.ico")));
                // An empty file name with no bytes stands for no file chosen, and the page answers
                // with its no-picture message instead of touching ico.ico.
                page = b.PostBackFile("/Admin/Update.aspx", page, new Form { { "BtnIco", "上传图标" } }, "FUIco", "", new byte[0]);
                Assert.Contains("没有选择图片", page);
            }
            finally
            {
                File.WriteAllBytes(Path.Combine(images, "logo.gif"), logo);
                File.WriteAllBytes(Path.Combine(images, "ico.ico"), ico);
            }
        }

        [Fact]
        public void WatermarkTextAndSwitchAreSaved()
        {
            Browser b = Admin();
            try
            {
                // WebConfig row 1 holds the watermark text, and the check expects its key to read
                // "1" after saving.
                Submit(b, "/Admin/WebConfig/List.aspx", new Form { { "TxtThumbString", "Kettle Works" }, { "BtnThumb", "保存水印文字" } });
                Assert.Equal("1|Kettle Works", site.Scalar("select key||'|'||value from WebConfig where id=1"));
                // Row 2 holds the on/off switch, set here through the DdlShuiYin drop-down.
                Submit(b, "/Admin/WebConfig/List.aspx", new Form { { "DdlShuiYin", "1" }, { "BtnShuiYin", "保存水印开关" } });
                Assert.Equal("1", site.Scalar("select value from WebConfig where id=2"));
            }
            finally { site.Sql("update WebConfig set value='CALRELIO' where id=1; update WebConfig set value='0' where id=2"); }
        }

        [Fact]
        public void StaticButtonsWriteTheirFilesAndStaticModeLinksToHtml()
        {
            // The test creates its own menu and article, taking max(id) right after each insert as
            // the new row's id.
            site.Sql("insert into menu(FatherMenuId, Name, Orders, Types, Groups, states, templatelist, templateart) values(1, 'Static kettles', 1, 1, 1, 1, '', '')");
            string menu = site.Scalar("select max(id) from menu");
            site.Sql("insert into Articles(title, menuid, types, addtime, content, states, hot) values('Static teapot', " + menu + ", 1, '2024-01-02 03:04:05', 'brew', 1, 0)");
            string art = site.Scalar("select max(id) from Articles");
            Browser b = Admin();
            try
            {
                Submit(b, "/Admin/Static/Static.aspx", new Form { { "BtnStaticIndex", "生成首页" } });
                // Before static mode is switched on, the regenerated home page does not link to
                // the menu's .html file.
                Assert.DoesNotContain("/html/" + menu + ".html", b.Get("/index.html"));
                // Row 3 of WebConfig holds the static-mode switch; once it is on, the page shows
                // the generation button checked below.
                string page = Submit(b, "/Admin/Static/Static.aspx", new Form { { "DDLStatic", "1" }, { "BtnKAI", "保存开关" } });
                Assert.Equal("1", site.Scalar("select value from WebConfig where id=3"));
                Assert.Contains("value=\"静态生成\"", page);
                // Output paths: the menu list is html/<menu>.html and an article is
                // html/<menu>_<article>.html, e.g. menu 12 and article 40 give html/12_40.html.
                string html = "html/" + menu, arthtml = "html/" + menu + "_" + art;
                // Each pair is a button and one file it must write; btn_staticAll appears three
                // times to check several of its outputs.
                var buttons = new[]
                {
                    new[] { "BtnStaticIndex", "index" }, new[] { "BtnStaticMenu", html }, new[] { "BtnStaticArtList", arthtml },
                    new[] { "BtnMenuAll", html }, new[] { "BtnArtAll", arthtml }, new[] { "BtnStaMessageBoard", "MessageBoard" },
                    new[] { "BtnProductOrder", "ProductOrder" }, new[] { "btnSearch", "Search" }, new[] { "BtnReg", "reg" }, new[] { "BtnLogin", "login" },
                    new[] { "btn_staticAll", "index" }, new[] { "btn_staticAll", arthtml }, new[] { "btn_staticAll", "Search" },
                };
                foreach (string[] button in buttons)
                {
                    string file = Path.Combine(site.Web, button[1] + ".html");
                    // Deleting the file first means its existence afterwards proves this button
                    // wrote it.
                    File.Delete(file);
                    // Every post answers the same page captured after switching static mode on,
                    // with DDLMenu pointing at the test's menu.
                    b.PostBack("/Admin/Static/Static.aspx", page, new Form { { "DDLMenu", menu }, { button[0], "x" } });
                    Assert.True(File.Exists(file), button[0] + " wrote no " + button[1] + ".html");
                }
                Assert.Contains("Static teapot", b.Get("/" + arthtml + ".html"));
                Assert.Contains("/html/" + menu + ".html", b.Get("/index.html"));
                // The menu list has only the one article, so its pager reads page 1 of 1.
                Assert.Contains("第1页/共1页", b.Get("/" + html + ".html"));
                // An article with no menu is reported by name, quote and all, instead of stopping the batch.
                site.Sql("insert into Articles(title, types, addtime) values('Tom''s kettle', 1, '2024-01-02 03:04:05')");
                Assert.Contains("文章：Tom\\u0027s kettle生成失败", b.PostBack("/Admin/Static/Static.aspx", page, new Form { { "BtnArtAll", "x" } }));
            }
            finally
            {
                // Cleanup turns static mode off and removes both articles and the menu, even when
                // an assertion fails.
                site.Sql("update WebConfig set value='0' where id=3; delete from Articles where id=" + art + " or title='Tom''s kettle'; delete from menu where id=" + menu);
            }
        }

        [Fact]
        public void MenusAreAddedModifiedAndDeletedUnlessTheyHoldArticles()
        {
            Browser b = Admin();
            // One form is reused and changed step by step: first with an empty name, then named,
            // then under father 2.
            Form add = new Form { { "DDLFatherID", "1" }, { "TxtMenuName", "" }, { "DDLMenuType", "1" }, { "TxtOrders", "5" }, { "BtnSave", "保存" } };
            string count = site.Scalar("select count(*) from menu");
            // An empty name shows the fail tip, and the menu count is checked to be unchanged.
            Assert.Contains("ShowFailTip('菜单名称不能为空！')", Submit(b, "/Admin/Menu/Add.aspx", add));
            Assert.Equal(count, site.Scalar("select count(*) from menu"));
            add["TxtMenuName"] = "Menu kettles";
            Assert.Contains("保存成功", Submit(b, "/Admin/Menu/Add.aspx", add));
            string id = site.Scalar("select id from menu where Name='Menu kettles'");
            // Fields are joined with "|": father 1, group 1, type 1 and orders 5.
            Assert.Equal("1|1|1|5", site.Scalar("select FatherMenuId||'|'||Groups||'|'||Types||'|'||Orders from menu where id=" + id));
            // The list renders id, name, parent label and type label as adjacent cells of one row.
            Assert.Contains("<td>" + id + "</td><td>Menu kettles</td><td>顶级菜单</td><td>文章列表型</td>", b.Get("/Admin/Menu/List.aspx?id=1"));

            add["DDLFatherID"] = "2";
            add["TxtMenuName"] = "Footer kettles";
            Submit(b, "/Admin/Menu/Add.aspx?id=2", add);
            // Under father 2 the group also becomes 2, and the menu is listed only for id=2.
            Assert.Equal("2|2", site.Scalar("select FatherMenuId||'|'||Groups from menu where Name='Footer kettles'"));
            Assert.Contains("Footer kettles", b.Get("/Admin/Menu/List.aspx?id=2"));
            Assert.DoesNotContain("Footer kettles", b.Get("/Admin/Menu/List.aspx?id=1"));

            // Modify changes name and type, and the check shows Groups stays 1.
            Submit(b, "/Admin/Menu/Modify.aspx?id=" + id, new Form { { "TxtMenuName", "Menu teapots" }, { "DDLMenuType", "2" }, { "BtnSave", "保存" } });
            Assert.Equal("Menu teapots|2|1", site.Scalar("select Name||'|'||Types||'|'||Groups from menu where id=" + id));

            site.Sql("insert into Articles(title, menuid, types, addtime) values('Held', " + id + ", 1, '2024-01-01 00:00:00')");
            string list = b.Get("/Admin/Menu/List.aspx?id=1");
            // The name of the row's DeleteThis checkbox is found by anchoring on the cell that
            // holds this menu's id.
            Form del = new Form { { Regex.Match(list, "name=\"([^\"]*DeleteThis)\" /></td><td>" + id + "</td>").Groups[1].Value, "on" }, { "btnDelete", "删除选中" } };
            // A menu still referenced by an article is refused and kept.
            Assert.Contains("不可删除", b.PostBack("/Admin/Menu/List.aspx?id=1", list, del));
            Assert.Equal("1", site.Scalar("select count(*) from menu where id=" + id));
            site.Sql("delete from Articles where menuid=" + id);
            // Once its article is gone, the same list page is posted again and the menu is
            // deleted.
            b.PostBack("/Admin/Menu/List.aspx?id=1", list, del);
            Assert.Equal("0", site.Scalar("select count(*) from menu where id=" + id));
            site.Sql("delete from menu where Name='Footer kettles'");
        }

        [Fact]
        public void SinglePageMenuCreatesItsArticle()
        {
            Browser b = Admin();
            // Type 3 is a single-page menu; saving it also creates its article from the menu name
            // and TxtDes.
            Submit(b, "/Admin/Menu/Add.aspx", new Form { { "DDLFatherID", "1" }, { "TxtMenuName", "About kettles" }, { "DDLMenuType", "3" }, { "TxtDes", "Who we are" }, { "BtnSave", "保存" } });
            string id = site.Scalar("select id from menu where Name='About kettles'");
            string art = site.Scalar("select id from Articles where menuid=" + id);
            // The menu's url points at that article, e.g. menu 20 with article 55 gives
            // "20_55.html".
            Assert.Equal("3|" + id + "_" + art + ".html", site.Scalar("select Types||'|'||url from menu where id=" + id));
            Assert.Equal("About kettles|3|Who we are", site.Scalar("select title||'|'||types||'|'||description from Articles where id=" + art));
            site.Sql("delete from Articles where id=" + art + "; delete from menu where id=" + id);
        }
    }
}
