/*
 * Exercises the admin pages for articles, links, ads and slides through a Browser signed in as
 * administrator. Rows are seeded straight into the database with site.Sql and checked with
 * site.Scalar, which returns several selected columns joined by "|". Menu and Article insert
 * fixture rows and return their ids by reading max(id) right after the insert. Box finds the
 * delete checkbox of a grid row, so list pages can be posted back with just that row ticked. Tests
 * that switch watermarking on through WebConfig rows 1 and 2 switch it off again in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace CALRELIO.Tests
{
    /// <summary>The admin console's articles, links, ads and slides, signed in as the administrator.</summary>
    [Collection("site")]
    public class AdminContentTests
    {
        /// <summary>
        /// The fixture shared by the "site" collection, giving the web root and the database
        /// helpers.
        /// </summary>
        private readonly SiteFixture site;
        /// <summary>
        /// Bytes sent as the uploaded picture in the link and slide upload tests.
        /// </summary>
        private static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

        public AdminContentTests(SiteFixture site) { this.site = site; }

        private Browser Admin() { return new Browser(site).SignIn("1", "admin", "admin"); }

        /// <summary>
        /// Inserts a menu under father 1 in group 1 with state 1 and the given type; the name is
        /// placed inside SQL quotes, so it must not contain a quote.
        /// </summary>
        private string Menu(string name, int types)
        {
            site.Sql("insert into menu(FatherMenuId, Name, Orders, Types, Groups, states) values(1, '" + name + "', 1, " + types + ", 1, 1)");
            return site.Scalar("select max(id) from menu");
        }

        /// <summary>
        /// Inserts an article with a fixed add time and hot and tui at 0, returning its id; the
        /// title goes inside SQL quotes like the menu name.
        /// </summary>
        private string Article(string title, string menuid, int types)
        {
            site.Sql("insert into Articles(title, menuid, types, hot, tui, addtime) values('" + title + "', " + menuid + ", " + types + ", 0, 0, '2020-01-01 00:00:00')");
            return site.Scalar("select max(id) from Articles");
        }

        /// <summary>The name of the DeleteThis box in the grid row that shows the text.</summary>
        private static string Box(string html, string text)
        {
            // Singleline lets "." cross line breaks, and the tempered pattern stops at the first
            // "</tr>", so each match is exactly one table row. The first row containing the text
            // wins. When no row has it, null is returned, and using that as a dictionary key
            // throws ArgumentNullException.
            foreach (Match row in Regex.Matches(html, "<tr[^>]*>(?:(?!</tr>).)*</tr>", RegexOptions.Singleline))
                if (row.Value.Contains(text)) return Regex.Match(row.Value, "name=\"(gridView\\$ctl\\d+\\$DeleteThis)\"").Groups[1].Value;
            return null;
        }

        [Fact]
        public void ArticleAddRefusesEmptyTitleThenSaves()
        {
            string menu = Menu("AddMenu", 1);
            Browser b = Admin();
            string page = b.Get("/admin/articles/add.aspx");
            // A title of a single space is refused, and no article is stored for the menu.
            string refused = b.PostBack("/admin/articles/add.aspx", page, new Dictionary<string, string> { { "DDLMenyID", menu }, { "TxtTitle", " " }, { "BtnSave", "保存" } });
            Assert.Contains("标题不可以为空", refused);
            Assert.Equal("0", site.Scalar("select count(*) from Articles where menuid=" + menu));

            // PostBackEmptyFiles sends the two file fields FUHandPic and FuProductPic empty, as a
            // browser does when no file is chosen.
            string saved = b.PostBackEmptyFiles("/admin/articles/add.aspx", page, new Dictionary<string, string> {
                { "DDLMenyID", menu }, { "TxtTitle", "Added article" }, { "TxtContent", "<p>body</p>" }, { "CBTui", "on" }, { "BtnSave", "保存" } }, "FUHandPic", "FuProductPic");
            Assert.Contains("保存成功", saved);
            // authorid 1 and author "admin" come from the signed-in administrator; types is 1 for
            // the plain add page and tui is 1 from the ticked CBTui box.
            Assert.Equal("Added article|<p>body</p>|1|admin|1|1", site.Scalar("select title, content, authorid, author, types, tui from Articles where menuid=" + menu));
            // The home page's recommended list cuts the add time as yyyy-MM-dd to show month and day.
            Assert.Contains(">Added article</a> " + DateTime.Now.ToString("MM-dd") + "</li>", new Browser(site).Get("/"));
        }

        [Fact]
        public void ArticleModifySavesTheForm()
        {
            string menu = Menu("ModMenu", 1);
            string id = Article("Old title", menu, 1);
            site.Sql("update Articles set tui=1, hot=7 where id=" + id);
            Browser b = Admin();
            string page = b.Get("/admin/articles/modify.aspx?id=" + id);
            Assert.Contains("Old title", page);
            // The tui flag set to 1 in the database shows as a checked CBTui box.
            Assert.Matches("<input id=\"CBTui\"[^>]*checked=\"checked\"", page);
            // With no file uploaded, the typed TxtPicUrl is what gets saved as handpic.
            string saved = b.PostBackEmptyFiles("/admin/articles/modify.aspx?id=" + id, page, new Dictionary<string, string> {
                { "DDLMenyID", menu }, { "TxtTitle", "New title" }, { "CBTui", "on" }, { "TxtPicUrl", "/upload/typed.png" }, { "BtnSave", "保存" } }, "FUHandPic", "FuProductPic");
            Assert.Contains("修改成功", saved);
            // 推荐 is the tui flag; the view count (hot) is kept.
            Assert.Equal("New title|1|7|/upload/typed.png|" + menu, site.Scalar("select title, tui, hot, handpic, menuid from Articles where id=" + id));
        }

        [Fact]
        public void ArticleListFiltersByMenu()
        {
            // FilterC is a type 2 menu holding a type 2 article, which the picture list below
            // relies on.
            string a = Menu("FilterA", 1), c = Menu("FilterC", 2);
            Article("In menu A", a, 1);
            Article("In menu C", c, 2);
            Browser b = Admin();
            string page = b.Get("/admin/articles/list.aspx");
            Assert.Contains("<td>FilterC</td>", page);
            // Filtering by menu A lists only that menu's article.
            string found = b.PostBack("/admin/articles/list.aspx", page, new Dictionary<string, string> { { "DDLSearch", a }, { "BtnSearchID", "按栏目筛选" } });
            Assert.Contains("In menu A", found);
            Assert.DoesNotContain("In menu C", found);
            // ?type=2 lists picture articles only and offers the picture menus.
            string pictures = b.Get("/admin/articles/list.aspx?type=2");
            Assert.True(pictures.Contains("In menu C") && !pictures.Contains("In menu A"));
            Assert.Contains("<option value=\"" + c + "\">FilterC</option>", pictures);
        }

        [Fact]
        public void ArticleListSearchesTitlesAndAsksForAWord()
        {
            string m = Menu("SearchMenu", 1);
            Article("Findable kettle", m, 1);
            Article("Other teapot", m, 1);
            Browser b = Admin();
            string page = b.Get("/admin/articles/list.aspx");
            // The keyword search is limited to the selected menu and matches titles containing the
            // word.
            string found = b.PostBack("/admin/articles/list.aspx", page, new Dictionary<string, string> { { "DDLSearch", m }, { "txtSKeyword", "kettle" }, { "BtnSearchKey", "搜索" } });
            Assert.Contains("Findable kettle", found);
            Assert.DoesNotContain("Other teapot", found);
            // Searching without a keyword answers with a prompt to enter one.
            Assert.Contains("请输入要搜索的字段", b.PostBack("/admin/articles/list.aspx", page, new Dictionary<string, string> { { "DDLSearch", m }, { "BtnSearchKey", "搜索" } }));
        }

        [Fact]
        public void ArticleListDeletesTheTickedRows()
        {
            string m = Menu("DeleteMenu", 1);
            string gone = Article("Delete me", m, 1), kept = Article("Keep me", m, 1);
            Browser b = Admin();
            string page = b.Get("/admin/articles/list.aspx");
            // Only the "Delete me" row is ticked, using the checkbox name found in the page that
            // was fetched.
            string after = b.PostBack("/admin/articles/list.aspx", page, new Dictionary<string, string> { { "DDLSearch", m }, { Box(page, "Delete me"), "on" }, { "btnDelete", "删除选中" } });
            Assert.DoesNotContain("Delete me", after);
            // Both counts are joined into one string, so a single assertion shows that one row is
            // gone and the other is kept.
            Assert.Equal("0|1", site.Scalar("select count(*) from Articles where id=" + gone) + "|" + site.Scalar("select count(*) from Articles where id=" + kept));
        }

        [Fact]
        public void SinglePagesAndFragmentsAreListedApart()
        {
            string m = Menu("KindsMenu", 1);
            Article("Kind text", m, 1);
            Article("Kind single", m, 3);
            Browser b = Admin();
            // type=4 adds a fragment; DDLMenyID "0" files it under no menu.
            string page = b.Get("/admin/articles/add.aspx?type=4");
            Assert.Contains("保存成功", b.PostBackEmptyFiles("/admin/articles/add.aspx?type=4", page, new Dictionary<string, string> {
                { "DDLMenyID", "0" }, { "TxtTitle", "Kind fragment" }, { "BtnSave", "保存" } }, "FUHandPic", "FuProductPic"));
            // The three lists split articles by type: list.aspx shows type 1, list_dan.aspx type
            // 3, and list_duan.aspx type 4, each excluding the other two.
            string list = b.Get("/admin/articles/list.aspx"), dan = b.Get("/admin/articles/list_dan.aspx"), duan = b.Get("/admin/articles/list_duan.aspx");
            Assert.True(list.Contains("Kind text") && !list.Contains("Kind single") && !list.Contains("Kind fragment"));
            Assert.True(dan.Contains("Kind single") && !dan.Contains("Kind text") && !dan.Contains("Kind fragment"));
            Assert.True(duan.Contains("Kind fragment") && !duan.Contains("Kind text") && !duan.Contains("Kind single"));
        }

        [Fact]
        public void LinkAddNeedsNameAndUrlThenSaves()
        {
            Browser b = Admin();
            string page = b.Get("/admin/links/add.aspx");
            // With neither name nor URL, both errors appear in one message, joined by an escaped
            // "\n".
            string refused = b.PostBackFile("/admin/links/add.aspx", page, new Dictionary<string, string> { { "BtnSave", "保存" } }, "FUpic", "", new byte[0]);
            Assert.Contains("链接不能为空！\\n链接地址不能为空！", refused);
            Assert.Contains("保存成功", b.PostBackFile("/admin/links/add.aspx", page, new Dictionary<string, string> {
                { "TxtLinkName", "Plain link" }, { "TxtLinkUrl", "http://example.org/" }, { "BtnSave", "保存" } }, "FUpic", "", new byte[0]));
            // With no picture, pic is empty and the link is saved with orders 1 and types 1.
            Assert.Equal("http://example.org/||1|1", site.Scalar("select url, pic, orders, types from Links where name='Plain link'"));
        }

        [Fact]
        public void UploadsGoToTheUploadFolderAndAreWatermarkedWhenSwitchedOn()
        {
            Browser b = Admin();
            string page = b.Get("/admin/links/add.aspx");
            // A link with a picture is stored with types 2, which the "Plain pic" query below
            // relies on.
            b.PostBackFile("/admin/links/add.aspx", page, new Dictionary<string, string> { { "TxtLinkName", "Plain pic" }, { "TxtLinkUrl", "http://a/" }, { "BtnSave", "保存" } }, "FUpic", "a.png", Png);
            // The upload keeps the sent extension, so "a.jpeg" stays .jpeg under /upload.
            b.PostBackFile("/admin/links/add.aspx", page, new Dictionary<string, string> { { "TxtLinkName", "Jpeg pic" }, { "TxtLinkUrl", "http://a/" }, { "BtnSave", "保存" } }, "FUpic", "a.jpeg", Png);
            Assert.Matches("^/upload/[^/]+\\.jpeg$", site.Scalar("select pic from Links where name='Jpeg pic'"));
            // Watermarking is on from here: row 1 gets key "1" and text "WM", and the switch in
            // row 2 is set to 1.
            site.Sql("update WebConfig set key='1', value='WM' where id=1; update WebConfig set value='1' where id=2");
            try
            {
                b.PostBackFile("/admin/links/add.aspx", page, new Dictionary<string, string> { { "TxtLinkName", "Marked pic" }, { "TxtLinkUrl", "http://a/" }, { "BtnSave", "保存" } }, "FUpic", "a.png", Png);
            }
            finally { site.Sql("update WebConfig set value='0' where id=2"); }
            string plain = site.Scalar("select pic from Links where name='Plain pic' and types=2"), marked = site.Scalar("select pic from Links where name='Marked pic'");
            Assert.Matches("^/upload/[^/]+\\.png$", plain);
            // A watermarked upload is stored under the original name plus ".jpg", e.g.
            // "/upload/x.png" becomes "/upload/x.png.jpg".
            Assert.Matches("^/upload/[^/]+\\.png\\.jpg$", marked);
            // Stored paths start with "/", so appending them to the web root gives the file on
            // disk.
            Assert.True(File.Exists(site.Web + plain) && File.Exists(site.Web + marked));
            // Cutting the last four characters (".jpg") gives the unmarked name, which must not
            // remain as a file.
            Assert.False(File.Exists(site.Web + marked.Substring(0, marked.Length - 4)));
        }

        [Fact]
        public void LinkModifySavesTheForm()
        {
            // A text link is seeded directly so the modify page has a row to load.
            site.Sql("insert into Links(name, url, pic, orders, types) values('Old link', 'http://old/', '', 1, 1)");
            string id = site.Scalar("select max(id) from Links");
            Browser b = Admin();
            string page = b.Get("/admin/links/modify.aspx?id=" + id);
            Assert.Contains("http://old/", page);
            Assert.Contains("修改成功", b.PostBackFile("/admin/links/modify.aspx?id=" + id, page, new Dictionary<string, string> {
                { "TxtLinkName", "New link" }, { "TxtLinkUrl", "http://new/" }, { "TxtOrders", "5" }, { "BtnSave", "保存" } }, "FUpic", "", new byte[0]));
            // Name, URL and orders change, while types stays 1.
            Assert.Equal("New link|http://new/|5|1", site.Scalar("select name, url, orders, types from Links where id=" + id));
        }

        [Fact]
        public void LinkListDeletesTheTickedRows()
        {
            // A picture link (types 2) whose grid row shows the picture.
            site.Sql("insert into Links(name, url, pic, orders, types) values('Doomed link', 'http://d/', '/upload/d.png', 1, 2)");
            Browser b = Admin();
            string page = b.Get("/admin/links/list.aspx");
            Assert.Contains("<img src='/upload/d.png'", page);
            b.PostBack("/admin/links/list.aspx", page, new Dictionary<string, string> { { Box(page, "Doomed link"), "on" }, { "btnDelete", "删除选中" } });
            Assert.Equal("0", site.Scalar("select count(*) from Links where name='Doomed link'"));
        }

        [Fact]
        public void AdAddSavesTheAdvertisement()
        {
            Browser b = Admin();
            string page = b.Get("/admin/links/ads.aspx");
            // An ad with a price is saved with its type, price and company.
            Assert.Contains("保存成功", b.PostBackFile("/admin/links/ads.aspx", page, new Dictionary<string, string> {
                { "ddlTypes", "2" }, { "TxtTitle", "Big sale" }, { "TxtPrice", "5" }, { "txtworkprice", "0" }, { "TxtCompName", "Acme" }, { "BtnSave", "保存" } }, "ImgUp", "", new byte[0]));
            Assert.Equal("2|5|Acme", site.Scalar("select types, price, compname from Ads where title='Big sale'"));

            // With both prices at 0 and no image, the ad is refused with a message and not stored.
            string refused = b.PostBackFile("/admin/links/ads.aspx", page, new Dictionary<string, string> {
                { "ddlTypes", "2" }, { "TxtTitle", "Formless ad" }, { "TxtPrice", "0" }, { "txtworkprice", "0" }, { "BtnSave", "保存" } }, "ImgUp", "", new byte[0]);
            Assert.Contains("请至少选择一种广告形式。", refused);
            Assert.DoesNotContain("保存成功", refused);
            Assert.Equal("0", site.Scalar("select count(*) from Ads where title='Formless ad'"));
        }

        [Fact]
        public void SlideAddUploadsThePicture()
        {
            Browser b = Admin();
            // type=2 in the query decides the type the slide is saved with and the list it links
            // back to.
            string page = b.Get("/admin/slide/add.aspx?type=2");
            string saved = b.PostBackFile("/admin/slide/add.aspx?type=2", page, new Dictionary<string, string> {
                { "txtname", "Picture ad" }, { "TxtUrl", "http://ad/" }, { "BtnSave", "保存" } }, "FUSlide", "s.png", Png);
            Assert.Contains("List.aspx?type=2", saved);
            // The saved row has an upload path with the sent extension, the given URL, and state
            // 1.
            Assert.Matches("^/upload/[^/]+\\.png\\|http://ad/\\|1$", site.Scalar("select pic, url, states from SlidePicUrl where name='Picture ad' and types=2"));
            // No picture, or one that cannot be watermarked: refused, nothing saved.
            Assert.Contains("没有选择图片", b.PostBackFile("/admin/slide/add.aspx?type=2", page, new Dictionary<string, string> {
                { "txtname", "Pictureless ad" }, { "TxtPicUrl", "/upload/typed.png" }, { "BtnSave", "保存" } }, "FUSlide", "", new byte[0]));
            // With watermarking on, three bytes that are not a picture make the upload fail.
            site.Sql("update WebConfig set key='1', value='WM' where id=1; update WebConfig set value='1' where id=2");
            try
            {
                Assert.Contains("图片传输失败", b.PostBackFile("/admin/slide/add.aspx?type=2", page, new Dictionary<string, string> {
                    { "txtname", "Broken ad" }, { "BtnSave", "保存" } }, "FUSlide", "s.png", new byte[] { 1, 2, 3 }));
            }
            finally { site.Sql("update WebConfig set value='0' where id=2"); }
            // Neither refused slide was stored.
            Assert.Equal("0", site.Scalar("select count(*) from SlidePicUrl where name in ('Pictureless ad', 'Broken ad')"));
        }

        [Fact]
        public void SlideModifySavesTheForm()
        {
            // A slide with an existing picture, so the check can show that a save without a file
            // keeps it.
            site.Sql("insert into SlidePicUrl(pic, url, orders, name, types, states) values('/upload/old.png', 'http://old/', 1, 'Old slide', 1, 1)");
            string id = site.Scalar("select max(id) from SlidePicUrl");
            Browser b = Admin();
            string page = b.Get("/admin/slide/modify.aspx?id=" + id);
            Assert.Contains("Old slide", page);
            Assert.Contains("保存成功", b.PostBackFile("/admin/slide/modify.aspx?id=" + id, page, new Dictionary<string, string> {
                { "txtname", "New slide" }, { "TxtUrl", "http://new/" }, { "TxtOrders", "3" }, { "BtnSave", "保存" } }, "FUSlide", "", new byte[0]));
            // Name, URL and orders change; with no file sent, pic and types keep their values.
            Assert.Equal("New slide|http://new/|3|/upload/old.png|1", site.Scalar("select name, url, orders, pic, types from SlidePicUrl where id=" + id));
            // A picture that cannot be watermarked leaves the slide as it was.
            site.Sql("update WebConfig set key='1', value='WM' where id=1; update WebConfig set value='1' where id=2");
            try
            {
                // The failed watermark makes the save stop and report failure.
                Assert.Contains("上传失败", b.PostBackFile("/admin/slide/modify.aspx?id=" + id, page, new Dictionary<string, string> {
                    { "txtname", "Broken slide" }, { "BtnSave", "保存" } }, "FUSlide", "s.png", new byte[] { 1, 2, 3 }));
            }
            finally { site.Sql("update WebConfig set value='0' where id=2"); }
            // The name from the failed post was not saved.
            Assert.Equal("New slide", site.Scalar("select name from SlidePicUrl where id=" + id));
        }

        [Fact]
        public void SlideListShowsOneTypeAndDeletesTheTickedRows()
        {
            // A type 3 slide with no picture.
            site.Sql("insert into SlidePicUrl(pic, url, orders, name, types, states) values('', 'http://x/', 1, 'Doomed slide', 3, 1)");
            Browser b = Admin();
            // The list without a type shows no type 3 slides.
            Assert.DoesNotContain("Doomed slide", b.Get("/admin/slide/list.aspx"));
            string page = b.Get("/admin/slide/list.aspx?type=3");
            // A slide with no picture is shown with a placeholder text instead of an image.
            Assert.Contains("没有图片", page);
            b.PostBack("/admin/slide/list.aspx?type=3", page, new Dictionary<string, string> { { Box(page, "Doomed slide"), "on" }, { "btnDelete", "删除选中" } });
            Assert.Equal("0", site.Scalar("select count(*) from SlidePicUrl where name='Doomed slide'"));
        }
    }
}
