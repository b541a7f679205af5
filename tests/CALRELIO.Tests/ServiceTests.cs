using System.Collections.Generic;
using Xunit;

namespace CALRELIO.Tests
{
    /// <summary>The public handlers under Service/, over HTTP.</summary>
    [Collection("site")]
    public class ServiceTests
    {
        private readonly SiteFixture site;

        public ServiceTests(SiteFixture site) { this.site = site; }

        [Fact]
        public void SearchListsMatchingTitlesOrSaysNothingFound()
        {
            site.Sql("insert into Articles(title, menuid, types) values('Searchable kettle', 7, 1)");
            string found = new Browser(site).Get("/Service/Search.ashx?q=kettle");
            Assert.Contains("<a href='/html/7_", found);
            Assert.Contains("Searchable kettle", found);
            Assert.Equal("没有找到要搜索的内容。", new Browser(site).Get("/Service/Search.ashx?q=nosuchword"));
        }
    }
}
