/*
 * Checks the template engine's output by running StaticGenerated.Replace over tags written into
 * template strings and comparing the result with exact expected HTML. Each test first inserts its
 * own menu, article, link or slide rows through TestDatabase.Sql, using ids that no other test
 * uses, since all tests share one database. The id passed to Render stands for the current menu,
 * and the page numbers feed the page tag.
 */
using CALRELIO.Assist;
using Xunit;

namespace CALRELIO.Tests
{
    /// <summary>
    /// The template engine in-process: StaticGenerated.Replace over rows the tests add
    /// (WebConfig row 3 is 0, so links are the dynamic List.aspx / alone.aspx ones).
    /// </summary>
    public class TemplateEngineTests
    {
        /// <summary>
        /// The SQL literal gives every inserted article the same add time, so the expected orders
        /// below follow the article id alone.
        /// </summary>
        private const string Time = "'2024-05-01 10:00:00'";

        /// <summary>
        /// xUnit builds a new instance for each test, but Ensure creates the database only the
        /// first time it runs.
        /// </summary>
        public TemplateEngineTests() { TestDatabase.Ensure(); }

        private static string Render(string template, string id, int currentPage, int countPage)
        {
            // Each call uses a fresh engine. The page arguments matter only to tags that page,
            // such as page and menulist.
            return new StaticGenerated().Replace(template, id, currentPage, countPage);
        }

        [Fact]
        public void ArtListOrdersLimitsAndLinksArticlesOfItsMenu()
        {
            // The article with types 4 is expected to be left out of both lists below.
            TestDatabase.Sql("insert into menu(id, FatherMenuId, Name, Orders, Types, states) values(9101, 1, 'Kettles', 1, 1, 1);" +
                "insert into Articles(id, title, menuid, types, addtime) values" +
                "(9101, 'Alpha', 9101, 1, " + Time + "), (9102, 'Bravo', 9101, 1, " + Time + "), " +
                "(9103, 'Charlie', 9101, 1, " + Time + "), (9104, 'Hidden', 9101, 4, " + Time + ");");
            // The first tag sorts ascending and stops after two items, which are wrapped by fbox
            // at its list marker. The second has no order, so it comes out newest id first and
            // lists all three visible articles.
            string html = Render(
                "{atulu $artlist$ id=9101 $ order=asc $ limit=2 $ fbox=<ul>list</ul> $ loop=<li><a href=\"urls\">names</a></li> $ /}" +
                "|{atulu $artlist$ id=9101 $ loop=[names] $ /}", "", 0, 1);
            Assert.Equal("<ul><li><a href=\"alone.aspx?q=9101.html\">Alpha</a></li>" +
                "<li><a href=\"alone.aspx?q=9102.html\">Bravo</a></li></ul>|[Charlie][Bravo][Alpha]", html);
            // The recommended list without a limit takes the list length (ArtList) too.
            TestDatabase.Sql("update Articles set tui=1 where id=9103");
            Assert.Contains("[Charlie]", Render("{atulu $hotart$ types=hot $ rep=[names] $ /}", "", 0, 1));
        }

        [Fact]
        public void ListPageShowsItsSliceOfArticlesAndPageLinks()
        {
            // 25 articles, 10 a page (ArtList): page 2 of 3 as List.aspx?q=9201&p=2 renders it.
            TestDatabase.Sql("insert into menu(id, FatherMenuId, Name, Orders, Types, states) values(9201, 1, 'Paged', 1, 1, 1);" +
                "with recursive n(i) as (select 1 union all select i + 1 from n where i < 25) " +
                "insert into Articles(title, menuid, types, addtime) select printf('Item%02d', i), 9201, 1, " + Time + " from n;");
            // There are 25 items, shown newest first as Item25 down to Item01. Page 2 at 10 a page
            // is Item15 to Item06. Its links point to p=1 for the index and previous page, one per
            // page from 1 to 3, and p=3 for the next page, with 2/3 as the count.
            string html = Render("{atulu $artlist$ type=menulist $ loop=[names] $ /}\n" +
                "{atulu $page$ index=<a href=\"urls\">首页</a> $ lastpage=<a href=\"urls\">上一页</a> $ " +
                "currentpage=<a href=\"urls\">pages</a> $ nextpage=<a href=\"urls\">下一页</a> $ countpage=<span>pages/counts</span> $ /}",
                "9201", 2, 3);
            Assert.Equal("[Item15][Item14][Item13][Item12][Item11][Item10][Item09][Item08][Item07][Item06]\n" +
                "<a href=\"List.aspx?q=9201&p=1.html\">首页</a><a href=\"List.aspx?q=9201&p=1.html\">上一页</a>" +
                "<a href=\"List.aspx?q=9201&p=1.html\">1</a><a href=\"List.aspx?q=9201&p=2.html\">2</a>" +
                "<a href=\"List.aspx?q=9201&p=3.html\">3</a><a href=\"List.aspx?q=9201&p=3.html\">下一页</a><span>2/3</span>", html);
        }

        [Fact]
        public void MenuListAndMenuLinkEachMenuByItsType()
        {
            // Children of 9300 in Orders: a single page (type 3), a list (type 1, with a child), an outside link (type 4);
            // a hidden one (states 0) is left out.
            TestDatabase.Sql("insert into menu(id, FatherMenuId, Name, Orders, Types, url, states) values" +
                "(9300, 1, 'Fruit', 1, 1, null, 1), (9301, 9300, 'Pears', 2, 1, null, 1), (9302, 9300, 'About', 1, 3, '9302_77.html', 1), " +
                "(9303, 9300, 'Shop', 3, 4, 'http://shop.example/', 1), (9304, 9300, 'Gone', 0, 1, null, 0), (9305, 9301, 'Seeds', 1, 1, null, 1);");
            // The single page's url 9302_77.html becomes alone.aspx?q=77.html. The outside link's
            // url is used as it stands. [i] numbers the items from 1, and cbox appears only under
            // Pears, the one item with a child. A menu tag without an id names the current menu.
            string html = Render("{atulu $menulist$ order=asc $ floop=<li>[i]<a href=\"urls\">names</a>child</li> $ cbox=<ul>child</ul> $ cloop=<b>names</b> $ /}" +
                "|{atulu $menu$ rep=names $ /}|{atulu $menu$ id=9301 $ rep=<a href=\"urls\">names</a> $ /}", "9300", 1, 1);
            Assert.Equal("<li>1<a href=\"alone.aspx?q=77.html\">About</a></li>" +
                "<li>2<a href=\"List.aspx?q=9301.html\">Pears</a><ul><b>Seeds</b></ul></li>" +
                "<li>3<a href=\"http://shop.example/\">Shop</a></li>" +
                "|Fruit|<a href=\"List.aspx?q=9301.html\">Pears</a>", html);
        }

        [Fact]
        public void LinkAndSlideListTheirRows()
        {
            // The slides are expected in ascending orders, so the -2 row comes before the -1 row.
            // The row with types 2 is left out, and param gives each slide's position starting at
            // 1.
            TestDatabase.Sql("insert into Links(name, url, pic, orders, types) values('Friend One', 'http://one.example/', '/upload/one.png', 1, 1);" +
                "insert into SlidePicUrl(pic, url, orders, name, types, states) values" +
                "('/upload/s2.jpg', 'http://s2.example/', -1, 'Second', 1, 1), ('/upload/s1.jpg', 'http://s1.example/', -2, 'First', 1, 1), " +
                "('/upload/ad.jpg', 'http://ad.example/', -3, 'AdPicture', 2, 1);");
            string links = Render("{atulu $link$ box=<p>loop</p> $ loop=<a href=\"urls\">names</a> $ /}", "", 0, 1);
            // Only the wrapper and this one link are checked, so link rows added elsewhere in the
            // shared database cannot break the test.
            Assert.StartsWith("<p>", links);
            Assert.EndsWith("</p>", links);
            Assert.Contains("<a href=\"http://one.example/\">Friend One</a>", links);
            string slides = Render("{atulu $slide$ loop=<a href=\"urls\"><img src=\"pics\" alt=\"names\">param</a> $ /}", "", 0, 1);
            Assert.StartsWith("<a href=\"http://s1.example/\"><img src=\"/upload/s1.jpg\" alt=\"First\">1</a>" +
                "<a href=\"http://s2.example/\"><img src=\"/upload/s2.jpg\" alt=\"Second\">2</a>", slides);
            Assert.DoesNotContain("AdPicture", slides);
        }

        [Fact]
        public void UnknownTagRendersNotFoundText()
        {
            // The unknown tag is replaced where it stands by the fixed not-found text, and the
            // markup around it is kept.
            Assert.Equal("<p>没有找到要替换的内容</p>", Render("<p>{atulu $nosuchtag$ a=b $ /}</p>", "", 0, 1));
        }
    }
}
