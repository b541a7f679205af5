/*
 * Drives the public pages of a running site through Browser over HTTP. It seeds menus, articles,
 * slides and links straight into the site's database with SiteFixture.Sql and reads new ids back
 * with Scalar. Each test builds its own uniquely named rows, so all of them can share the one site
 * and database that the "site" collection gives every class in it. Menu and Article return the new
 * row's id, which the tests splice into expected links such as List.aspx?q=ID.html. The shop test
 * walks a whole postback sequence, saving an address and then confirming, and afterwards checks
 * the order, the pay record and the Alipay form that the redirect leads to.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace CALRELIO.Tests
{
    /// <summary>
    /// The visitor's side over HTTP (WebConfig row 3 is 0: pages are rendered from the templates
    /// on each request): home page, article, list, shop and the Alipay form.
    /// </summary>
    [Collection("site")]
    public class PublicSiteTests
    {
        /// <summary>
        /// Fixed add time, already quoted as a SQL literal so it can be spliced into insert
        /// statements; the search test expects its date part in the listed item.
        /// </summary>
        private const string Time = "'2024-05-01 10:00:00'";
        private readonly SiteFixture site;

        public PublicSiteTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Inserts an enabled menu (states 1) with an empty url and empty templates under the given
        /// father id, then reads its id back by name. Names must be unique across the shared
        /// database, because a repeated name would make the lookup print more than one id. Types 1
        /// is used here for article menus and 2 for the shop menu.
        /// </summary>
        private string Menu(string name, string father, int types)
        {
            site.Sql("insert into menu(FatherMenuId, Name, Orders, Types, url, states, templateart, templatelist) values(" +
                father + ", '" + name + "', 1, " + types + ", '', 1, '', '');");
            return site.Scalar("select id from menu where Name = '" + name + "';");
        }

        /// <summary>
        /// Inserts an article with hot and tui at 0 and returns the highest id with that title, so
        /// a repeated title yields the newest row. The shop test passes its unit price through the
        /// source argument.
        /// </summary>
        private string Article(string title, string menu, int types, string source, string content)
        {
            site.Sql("insert into Articles(title, keywords, description, author, content, menuid, addtime, source, handpic, hot, types, tui) values('" +
                title + "', '', '', 'admin', '" + content + "', " + menu + ", " + Time + ", '" + source + "', '', 0, " + types + ", 0);");
            return site.Scalar("select max(id) from Articles where title = '" + title + "';");
        }

        [Fact]
        public void HomePageShowsTheMenusSlidesArticlesAndLinksItWasGiven()
        {
            string menu = Menu("HomeMenu", "1", 1);
            string art = Article("HomeStory", menu, 1, "", "x");
            site.Sql("insert into SlidePicUrl(pic, url, orders, name, types, states) values('/upload/homeslide.jpg', 'http://slide.example/', -9, 'HomeSlide', 1, 1);" +
                "insert into Links(name, url, pic, orders, types) values('HomeFriend', 'http://friend.example/', '', 1, 1);");

            string html = new Browser(site).Get("/");

            // Menu and article links take the List.aspx / alone.aspx ?q=ID.html forms, because the
            // pages are rendered dynamically.
            Assert.Contains("<a href=\"List.aspx?q=" + menu + ".html\">HomeMenu</a>", html);
            Assert.Contains("<a href=\"http://slide.example/\" title=\"HomeSlide\"><img src=\"/upload/homeslide.jpg\"", html);
            Assert.Contains("<a href=\"alone.aspx?q=" + art + ".html\">HomeStory</a>", html);
            Assert.Contains("<a href=\"http://friend.example/\" target=\"_blank\">HomeFriend</a>", html);
            // The about block reads the seeded fragment, article 1.
            Assert.Contains("<div id=\"about\"><p>这里是网站简介，请在后台 碎片 中修改。</p></div>", html);
            Assert.DoesNotContain("文章不存在", html);
            // A visitor who is not signed in is not sent away by the member check of the base class.
            Assert.DoesNotContain("alert(", html);
            // No unreplaced template tag may be left in the output.
            Assert.DoesNotContain("{atulu", html);
        }

        [Fact]
        public void ArticlePageShowsItsContentAndBreadcrumb()
        {
            string father = Menu("CrumbFather", "1", 1);
            // Two menu levels make the breadcrumb walk from the child up to its father before
            // reaching the home link.
            string child = Menu("CrumbChild", father, 1);
            string art = Article("CrumbStory", child, 1, "CrumbSource", "<p>Crumb body text</p>");

            string html = new Browser(site).Get("/alone.aspx?q=" + art + ".html");

            Assert.Contains("<title>CrumbStory - ", html);
            Assert.Contains("<h1>CrumbStory</h1>", html);
            Assert.Contains("<div><p>Crumb body text</p></div>", html);
            Assert.Contains("当前位置：<a href=\"/\">首页</a> &gt; <a href=\"List.aspx?q=" + father + ".html\">CrumbFather</a>" +
                " &gt; <a href=\"List.aspx?q=" + child + ".html\">CrumbChild</a>", html);
        }

        [Fact]
        public void ListPagePagesThroughItsArticlesAndRefusesAMissingQ()
        {
            string menu = Menu("PagedMenu", "1", 1);
            // A recursive CTE inserts twelve articles, Paged01 to Paged12, in one statement, all
            // with the same add time and in increasing id order.
            site.Sql("with recursive n(i) as (select 1 union all select i + 1 from n where i < 12) " +
                "insert into Articles(title, content, menuid, addtime, types, hot, tui) select printf('Paged%02d', i), '', " + menu + ", " + Time + ", 1, 0, 0 from n;");
            Browser b = new Browser(site);

            string first = Main(b.Get("/List.aspx?q=" + menu + ".html"));
            // Ten per page, newest id first: page 1 holds Paged12 down to Paged03, which leaves
            // two articles for page 2.
            Assert.Equal(10, Regex.Matches(first, ">Paged\\d\\d</a>").Count);
            Assert.Contains(">Paged12</a>", first);
            Assert.Contains("第1页/共2页", first);
            string next = Regex.Match(first, "<a href=\"([^\"]*)\">2</a>").Groups[1].Value;
            // The page link keeps the .html suffix after the p parameter.
            Assert.Equal("List.aspx?q=" + menu + "&p=2.html", next);

            string second = Main(b.Get("/" + next));
            Assert.Equal(new[] { "Paged02", "Paged01" }, Titles(second, ">(Paged\\d\\d)</a>"));
            Assert.Contains("第2页/共2页", second);

            // An empty q gets the parameter error text, while a p that is not a number falls back
            // to page 1.
            Assert.Contains("参数错误，请修改。", b.Get("/List.aspx?q="));
            Assert.Contains("第1页/共2页", b.Get("/List.aspx?q=" + menu + ".html&p=x.html"));
            // A menu whose own list template is missing renders nothing, not the footer alone.
            string lost = Menu("LostTemplateMenu", "1", 1);
            site.Sql("update menu set templatelist='nosuch.html' where id=" + lost);
            // The footer text serves as the marker: if it is absent, no part of a default template
            // was rendered.
            Assert.DoesNotContain("建站系统", b.Get("/List.aspx?q=" + lost + ".html"));
        }

        [Fact]
        public void StaticAddressesAnswerInDynamicMode()
        {
            // Removing the generated index.html makes the /index.html request below come from the
            // dynamic pages rather than from a file on disk.
            System.IO.File.Delete(System.IO.Path.Combine(site.Web, "index.html"));
            Browser b = new Browser(site);
            // Logout redirects to /index.html, which must still render the home page; Url records
            // where the redirect ended.
            Assert.Contains("<title>首页 - ", b.Get("/Admin/Logout.aspx"));
            Assert.Equal("/index.html", b.Url);
            Assert.Contains("<h2>产品</h2>", b.Get("/html/13.html"));
        }

        [Fact]
        public void SearchPageListsTheMatchingArticlesOnly()
        {
            string menu = Menu("SeekMenu", "1", 1);
            string found = Article("SeekTeapot", menu, 1, "", "");
            Article("SeekKettle", menu, 1, "", "");

            string html = new Browser(site).Get("/Search.aspx?q=Teapot");

            // Each hit is a list item holding its link and the date part of the add time.
            Assert.Contains("<li><a href=\"alone.aspx?q=" + found + ".html\">SeekTeapot</a> 2024-05-01</li>", html);
            Assert.DoesNotContain("SeekKettle", html);
        }

        /// <summary>
        /// Returns the page from the main div onward, so titles in other blocks are not counted. It
        /// throws if the div is missing, because IndexOf then returns -1.
        /// </summary>
        private static string Main(string html)
        {
            return html.Substring(html.IndexOf("<div id=\"main\">"));
        }

        /// <summary>
        /// Collects group 1 of each match in document order, so the tests can assert the order of
        /// the titles.
        /// </summary>
        private static string[] Titles(string html, string pattern)
        {
            List<string> list = new List<string>();
            foreach (Match m in Regex.Matches(html, pattern)) list.Add(m.Groups[1].Value);
            return list.ToArray();
        }

        [Fact]
        public void ShopTakesAnAddressThenCreatesTheOrderAndPayRecordAndGoesToThePayPage()
        {
            // Types 2 marks the shop menu and the product. The source of 30 is the unit price, so
            // two items cost 2 × 30 = 60.
            string menu = Menu("ShopMenu", "1", 2);
            string product = Article("ShopKettle", menu, 2, "30", "");
            Browser b = new Browser(site);
            // A count of zero and a negative count both get the no-product alert and a redirect to
            // the shop list.
            foreach (string count in new[] { "0", "-1" })
                Assert.Contains("alert('您没有选择任何产品，请重新选择。');top.location.href='/html/13.html';", b.Get("/Shop.aspx?" + product + "=" + count));

            // A trailing '&' or a repeated product leaves the query readable.
            Assert.Contains("BtnAddressOK", b.Get("/Shop.aspx?" + product + "=1&" + product + "=2&"));
            string path = "/Shop.aspx?" + product + "=2";
            string page = b.Get(path);
            // Confirming before any address has been saved is refused.
            Assert.Contains("alert('请先保存地址。');", b.PostBack(path, page, new Dictionary<string, string> { { "Btnok", "确认购买" } }));
            string addresses = site.Scalar("select count(*) from Address;");
            // An empty name is refused before any Address row is written, which the unchanged row
            // count shows.
            string refused = b.PostBack(path, page, new Dictionary<string, string> { { "TxtName", "" }, { "txtphone", "1" }, { "txtaddress", "a" }, { "BtnAddressOK", "保存地址" } });
            Assert.Contains("alert('姓名不可以为空');", refused);
            Assert.Equal(addresses, site.Scalar("select count(*) from Address;"));

            string shown = b.PostBack(path, page, new Dictionary<string, string> {
                { "TxtName", "LiLei" }, { "DropDownList1", "女" }, { "Txtage", "20" }, { "txtphone", "13800000000" },
                { "txtsheng", "Zhe" }, { "txtshi", "Hang" }, { "txtxian", "Xi" }, { "txtaddress", "Road 1" }, { "BtnAddressOK", "保存地址" } });
            // The address label joins province, city, county and street with no separator, and the
            // price label shows 60.00.
            Assert.Contains("<span id=\"LblName\">LiLei</span>", shown);
            Assert.Contains("<span id=\"LblAddress\">ZheHangXiRoad 1</span>", shown);
            Assert.Contains("<span id=\"LblPro\">ShopKettle,2个。", shown);
            Assert.Contains("<span id=\"LblPrice\">60.00元</span>", shown);
            Assert.Equal("LiLei|13800000000|女", site.Scalar("select name || '|' || phone || '|' || Sex from Address order by id desc limit 1;"));

            // Another customer saves an address before this one confirms: the order keeps its own.
            new Browser(site).PostBack(path, page, new Dictionary<string, string> { { "TxtName", "HanMei" }, { "txtphone", "2" }, { "txtaddress", "b" }, { "BtnAddressOK", "保存地址" } });
            // Confirms from the page returned after saving. The other browser's newer Address row
            // must not end up in this order.
            string payPage = b.PostBack(path, shown, new Dictionary<string, string> { { "Btnok", "确认购买" } });
            // The redirect carries the order number, the price and the name in its query. Group 1
            // is the whole query and group 2 the number.
            Match pay = Regex.Match(b.Url, "^/html/14_39\\.html(\\?number=(\\w+)&price=60&name=LiLei)$");
            Assert.True(pay.Success, b.Url);
            // The seeded payment page (article 39) passes its query on to the Alipay form.
            Assert.Contains("<a id=\"pay\" href=\"/alipay/alipay.aspx\">", payPage);
            Assert.Contains("document.getElementById(\"pay\").href += location.search;", payPage);
            Assert.Contains("name='out_trade_no' value='" + pay.Groups[2].Value + "'", b.Get("/alipay/alipay.aspx" + pay.Groups[1].Value));
            // The pay record holds amount 60, state 1 and user 0, since this visitor never signed
            // in.
            Assert.Equal("60|1|0", site.Scalar("select amount || '|' || state || '|' || usreid from U_Pay where number = '" + pay.Groups[2].Value + "';"));
            // The newest order joins to this customer's address. Product_List keeps trailing
            // spaces after the product text.
            Assert.Equal("60|ShopKettle,2个。   |0|LiLei", site.Scalar("select price || '|' || Product_List || '|' || paystate || '|' || a.name from K2_Order_List o join Address a on a.id = o.address order by o.id desc limit 1;"));
        }

        [Fact]
        public void AlipayPageWritesAFormWithTheOrderValuesAndTheirMd5Signature()
        {
            string html = new Browser(site).Get("/alipay/alipay.aspx?number=N20240501&price=60&name=LiLei");

            Assert.Contains("<form id='alipaysubmit' name='alipaysubmit' action='https://mapi.alipay.com/gateway.do?_input_charset=utf-8' method='get'>", html);
            Dictionary<string, string> values = new Dictionary<string, string>();
            StringBuilder signed = new StringBuilder();
            // Rebuilds the signed string from the hidden inputs in page order, joined by &,
            // leaving out sign and sign_type. The check holds only if the page writes the inputs
            // in the order it signed them.
            foreach (Match m in Regex.Matches(html, "<input type='hidden' name='([^']*)' value='([^']*)'/>"))
            {
                // Values are HTML-decoded, so the signature is checked over the raw text.
                string value = HttpUtility.HtmlDecode(m.Groups[2].Value);
                values[m.Groups[1].Value] = value;
                if (m.Groups[1].Value != "sign" && m.Groups[1].Value != "sign_type")
                    signed.Append(signed.Length == 0 ? "" : "&").Append(m.Groups[1].Value + "=" + value);
            }
            Assert.Equal("N20240501", values["out_trade_no"]);
            Assert.Equal("60", values["price"]);
            Assert.Equal("LiLei", values["receive_name"]);
            Assert.Equal("MD5", values["sign_type"]);
            // The MD5 of the joined string with the key appended, written as lowercase hex with no
            // dashes, must equal the sign field.
            byte[] md5 = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(signed + "YOUR_MD5_KEY"));
            Assert.Equal(BitConverter.ToString(md5).Replace("-", "").ToLowerInvariant(), values["sign"]);
        }
    }
}
