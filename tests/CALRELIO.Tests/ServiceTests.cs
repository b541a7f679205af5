/*
 * Calls the ashx handlers under Service/ and a few small pages over HTTP, then checks both the
 * text they reply and the rows they leave, read with SiteFixture.Scalar. MemberTests runs one
 * member through a whole lifecycle in a fixed order: registration, the mailed validation code,
 * login and its cookies, adding a menu, then logout. The validation code is read from a mail file
 * that the site drops into a local maildir, which MailTo polls. Both classes join the "site"
 * collection and share one running site with the other tests, so their rows use distinct ids,
 * names and texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace CALRELIO.Tests
{
    /// <summary>The public handlers under Service/ and the small pages beside them, over HTTP.</summary>
    [Collection("site")]
    public class ServiceTests
    {
        private readonly SiteFixture site;

        public ServiceTests(SiteFixture site) { this.site = site; }

        [Fact]
        public void SearchListsMatchingTitlesOrSaysNothingFound()
        {
            site.Sql("insert into Articles(title, menuid, types, addtime) values('Searchable kettle', 7, 1, '2024-01-01 00:00:00')");
            // The fragment article (types 4, menu 0) also contains the word but must not be
            // listed. Hits link to /html/ followed by the menu id.
            site.Sql("insert into Articles(title, menuid, types, addtime) values('Fragment kettle', 0, 4, '2024-01-01 00:00:00')");
            string found = new Browser(site).Get("/Service/Search.ashx?q=kettle");
            Assert.Contains("<a href='/html/7_", found);
            Assert.Contains("Searchable kettle", found);
            Assert.DoesNotContain("Fragment kettle", found);
            // A lowercase path also reaches the handler, and a search with no match returns only
            // the not-found text.
            Assert.Equal("没有找到要搜索的内容。", new Browser(site).Get("/service/search.ashx?q=nosuchword"));
        }

        [Fact]
        public void MessageIsStored()
        {
            // No title is posted, so the handler stores its default title. Name, phone, qq and
            // content are folded into the msg column, which the LIKE matches.
            string reply = new Browser(site).Post("/Service/AddMsg.ashx", new Dictionary<string, string> { { "name", "Li Lei" }, { "phone", "555-0101" }, { "qq", "1234" }, { "content", "Do you ship abroad?" } });
            Assert.Equal("留言成功，我们将尽快联系您。", reply);
            // State 0 and types 1 are what the handler writes for a new message.
            Assert.Equal("网页咨询|0|1", site.Scalar("select msgtitle || '|' || State || '|' || types from U_Msg where msg like '%555-0101%Do you ship abroad?%'"));
            // The board's e-mail and title fields are kept too.
            new Browser(site).Post("/Service/AddMsg.ashx", new Dictionary<string, string> { { "name", "Han" }, { "email", "han@example.com" }, { "title", "Shipping" }, { "content", "To Oslo?" } });
            Assert.Equal("Shipping", site.Scalar("select msgtitle from U_Msg where msg like '%han@example.com%To Oslo?%'"));
        }

        [Fact]
        public void OrderIsStoredAndCategoryOptionsListChildren()
        {
            // A signed-in member's "types" cookie does not stand in for the order's types.
            string reply = new Browser(site).SignIn("3", "member", "user").Post("/Service/Order.ashx", new Dictionary<string, string> { { "types", "2" }, { "productid", "17" }, { "name", "Han Meimei" }, { "phone", "555-0199" }, { "address", "1 Long Road" }, { "title", "Teapot" }, { "content", "two please" } });
            Assert.Equal("添加成功", reply);
            // The stored row keeps the posted types' product, name and address, with states 1.
            Assert.Equal("Han Meimei|17|1 Long Road|1", site.Scalar("select name || '|' || productid || '|' || address || '|' || states from ProductOrder where phone='555-0199'"));

            // Fixed ids 501 to 503 build a parent with two children whose orders reverse their
            // insertion order.
            site.Sql("insert into ProductList(id, fatherid, name, orders, states) values(501, 1, 'Kitchen', 2, 1)");
            site.Sql("insert into ProductList(id, fatherid, name, orders, states) values(502, 501, 'Pots', 2, 1)");
            site.Sql("insert into ProductList(id, fatherid, name, orders, states) values(503, 501, 'Cups', 1, 1)");
            // Children come sorted by orders, so Cups (1) comes before Pots (2). Without an id,
            // the reply lists Kitchen, a child of category 1.
            Assert.Equal("<option value='503'>Cups</option><option value='502'>Pots</option>", new Browser(site).Get("/Service/ProductListFather.ashx?id=501"));
            Assert.Contains("<option value='501'>Kitchen</option>", new Browser(site).Get("/Service/ProductListFather.ashx"));
        }

        [Fact]
        public void ViewCounterRises()
        {
            site.Sql("insert into Articles(id, title, menuid, types, addtime) values(601, 'Counted', 7, 1, '2024-01-01 00:00:00')");
            new Browser(site).Get("/Service/Hot.ashx?id=601");
            new Browser(site).Get("/Service/Hot.ashx?id=601");
            // Each request adds one to hot, so two calls on a new row give 2.
            Assert.Equal("2", site.Scalar("select hot from Articles where id=601"));
        }

        [Fact]
        public void ErrorReportIsStoredAndErrorPageEchoesTheForm()
        {
            // The field is posted as domian, matching the column the assertion reads back.
            string reply = new Browser(site).Post("/Service/Error.ashx", new Dictionary<string, string> { { "domian", "shop.example" }, { "Url", "/x.html" }, { "type", "js" }, { "Source", "undefined is not a function" } });
            Assert.Equal("添加成功", reply);
            Assert.Equal("shop.example|js|/x.html", site.Scalar("select domian || '|' || type || '|' || url from Error where content='undefined is not a function'"));
            string page = new Browser(site).Post("/Error.aspx", new Dictionary<string, string> { { "where", "checkout" } });
            // Error.aspx writes the posted form back as urlencoded text at the start of the page.
            Assert.StartsWith("where=checkout", page);
        }

        [Fact]
        public void JiamiPrintsTheEncryptedConnectionStringToTheAdminOnly()
        {
            // Without a sign-in the page body is empty.
            Assert.Equal("", new Browser(site).Get("/jiami.aspx").Trim());
            string page = new Browser(site).SignIn("1", "admin", "admin").Get("/jiami.aspx");
            // Cuts the text before any markup and decrypts it with the same DESEncrypt the site
            // uses. The result must be the SQLite connection string.
            Assert.Equal("Data Source=|DataDirectory|/CALRELIO.db;Version=3;", CALRELIO.Assist.DESEncrypt.Decrypt(page.Substring(0, page.IndexOf('<') < 0 ? page.Length : page.IndexOf('<')).Trim()));
        }
    }

    /// <summary>The members' jobs: register, validate the mail address, log in, add a menu, log out.</summary>
    [Collection("site")]
    public class MemberTests
    {
        private readonly SiteFixture site;

        public MemberTests(SiteFixture site) { this.site = site; }

        /// <summary>
        /// Polls the maildir's new folder up to 50 times, 200 ms apart (about 10 seconds), for a
        /// file addressed to the quoted address. The body after the first blank line (LF endings)
        /// is base64 UTF-8 and is returned decoded, or null is returned if no mail arrived.
        /// </summary>
        private static string MailTo(string address)
        {
            string dir = "/tmp/calrelio-mail/new";
            for (int i = 0; i < 50; i++)
            {
                foreach (string f in Directory.GetFiles(dir))
                {
                    string text = File.ReadAllText(f);
                    if (text.Contains("To: \"" + address + "\""))
                        return Encoding.UTF8.GetString(Convert.FromBase64String(text.Substring(text.IndexOf("\n\n") + 2).Trim()));
                }
                System.Threading.Thread.Sleep(200);
            }
            return null;
        }

        [Fact]
        public void RegisterValidateLogInAddMenuAndLogOut()
        {
            // Ticks modulo 100000 gives a name that is fresh for this run on the shared database.
            string name = "member" + DateTime.Now.Ticks % 100000;
            string email = name + "@example.com";
            Browser b = new Browser(site);
            Assert.Contains("/Service/UserReg.ashx", b.Get("/users/UserReg.aspx"));
            // The check answers 0 for a free name and 1 for a taken one. A second registration
            // with the same name answers 2.
            Assert.Equal("0", b.Post("/Service/User_Reg_Check.ashx", new Dictionary<string, string> { { "name", name } }));
            Assert.Equal("1", b.Post("/Service/UserReg.ashx", new Dictionary<string, string> { { "name", name }, { "pass", "s3cret" }, { "email", email } }));
            Assert.Equal("1", b.Post("/Service/User_Reg_Check.ashx", new Dictionary<string, string> { { "name", name } }));
            Assert.Equal("2", b.Post("/Service/UserReg.ashx", new Dictionary<string, string> { { "name", name }, { "pass", "other" } }));
            string id = site.Scalar("select id from users where Names='" + name + "'");
            // Registration also opens a fund row with money 0.
            Assert.Equal("0", site.Scalar("select money from U_fund where userid=" + id));

            string mail = MailTo(email);
            Assert.NotNull(mail);
            string code = Regex.Match(mail, "<b>(.*?)</b>").Groups[1].Value;
            // The code is the first 7 characters of the DES-encrypted name.
            Assert.Equal(CALRELIO.Assist.DESEncrypt.Encrypt(name).Substring(0, 7), code);

            // Another member registers first; the code only validates the address this one gave.
            Assert.Equal("1", b.Post("/Service/UserReg.ashx", new Dictionary<string, string> { { "name", name + "b" }, { "pass", "x" }, { "email", "" } }));
            string page = "/Users/MailValidation.aspx?name=" + name + "&email=" + email;
            string html = b.Get(page);
            Assert.Contains("ShowFailTip('验证码错误，请查收邮件。')", b.PostBack(page, html, new Dictionary<string, string> { { "txtcode", "WRONG00" }, { "btnok", "验证" } }));
            string other = "/Users/MailValidation.aspx?name=" + name + "&email=other@example.com";
            // The right code with a different address is not accepted and writes no validation row
            // for that address.
            Assert.DoesNotContain("验证成功", b.PostBack(other, b.Get(other), new Dictionary<string, string> { { "txtcode", code }, { "btnok", "验证" } }));
            Assert.Contains("验证成功", b.PostBack(page, html, new Dictionary<string, string> { { "txtcode", code }, { "btnok", "验证" } }));
            Assert.Equal("0", site.Scalar("select count(*) from U_Emali_Validation where Email='other@example.com'"));
            // The accepted validation ties this address to the new user's id.
            Assert.Equal(id, site.Scalar("select UserId from U_Emali_Validation where Email='" + email + "'"));

            // Login answers 2 for a wrong password, 0 for an empty one and 1 on success. Success
            // writes one login record from 127.0.0.1.
            Assert.Equal("2", b.Post("/Service/userlogin.ashx", new Dictionary<string, string> { { "name", name }, { "pass", "wrong" } }));
            Assert.Equal("0", b.Post("/Service/userlogin.ashx", new Dictionary<string, string> { { "name", name }, { "pass", "" } }));
            Assert.Equal("1", b.Post("/Service/userlogin.ashx", new Dictionary<string, string> { { "name", name }, { "pass", "s3cret" } }));
            Assert.Equal("1", site.Scalar("select count(*) from U_LoginRecode where Userid=" + id + " and ip='127.0.0.1'"));
            CookieCollection cookies = b.Cookies.GetCookies(new Uri(site.BaseUrl));
            // The ids and types cookies hold URL-encoded DES text; names is plain.
            Assert.Equal(id, CALRELIO.Assist.DESEncrypt.Decrypt(WebUtility.UrlDecode(cookies["ids"].Value)));
            Assert.Equal("user", CALRELIO.Assist.DESEncrypt.Decrypt(WebUtility.UrlDecode(cookies["types"].Value)));
            Assert.Equal(name, cookies["names"].Value);

            html = b.Get("/Users/Menu_Add.aspx");
            // An empty menu name is refused. DDLMenu 2 becomes the new menu's Types, with father
            // 0.
            Assert.Contains("ShowFailTip('菜单名称不可以为空。')", b.PostBack("/Users/Menu_Add.aspx", html, new Dictionary<string, string> { { "TxtMenuName", "" }, { "DDLMenu", "2" }, { "BtnSave", "保存" } }));
            Assert.Contains("添加成功", b.PostBack("/Users/Menu_Add.aspx", html, new Dictionary<string, string> { { "TxtMenuName", "My pictures" }, { "DDLMenu", "2" }, { "TxtMenuKeyWords", "pics" }, { "BtnSave", "保存" } }));
            Assert.Equal("2|0|pics", site.Scalar("select Types || '|' || FatherMenuId || '|' || keywords from U_Menu where Name='My pictures'"));
            // Adding the menu also writes an operation record with the member's id.
            Assert.Equal(id, site.Scalar("select userid from U_Menu_Operation_ecords where msg='用户创建菜单My pictures'"));

            // Logout removes the ids cookie from the container.
            b.Get("/admin/logout.aspx");
            Assert.Null(b.Cookies.GetCookies(new Uri(site.BaseUrl))["ids"]);
        }
    }
}
