/*
 * Checks the public pages of the site run by SiteFixture: the home page's newest news, the paged
 * news list, a single article and the apply form. The apply form's submission is also looked for
 * in the fixture's SMS log. Titles reads the texts of Article.aspx links in page order.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Archives.Tests
{
    [Collection("Site")]
    public class PublicSiteTests
    {
        private readonly SiteFixture site;

        /// <summary>
        /// xUnit passes in the Site collection's shared fixture, which gives access to SmsLog.
        /// </summary>
        public PublicSiteTests(SiteFixture site)
        {
            this.site = site;
        }

        private static string[] Titles(string html)
        {
            return Regex.Matches(html, "Article.aspx\\?id=\\d+\">([^<]*)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void Home_lists_the_four_newest_published_news()
        {
            Assert.Equal(new[] { "新闻12", "新闻11", "新闻10", "新闻9" }, Titles(new Browser().Get("/")));
        }

        [Fact]
        public void News_list_pages_with_the_pager()
        {
            var browser = new Browser();
            // Page 1 holds ten items, 新闻12 down to 新闻3; posting the pager event with argument 2
            // gives the last two.
            Assert.Equal(Enumerable.Range(3, 10).Reverse().Select(i => "新闻" + i), Titles(browser.Get("/News.aspx")));
            Assert.Equal(new[] { "新闻2", "新闻1" }, Titles(browser.Post("/News.aspx", "__EVENTTARGET", "pager", "__EVENTARGUMENT", "2")));
        }

        [Fact]
        public void Article_shows_one_news_item_and_an_unknown_id_goes_home()
        {
            var browser = new Browser();
            var id = Regex.Match(browser.Get("/"), "Article.aspx\\?id=(\\d+)\">新闻12<").Groups[1].Value;
            var html = browser.Get("/Article.aspx?id=" + id);
            Assert.Contains("<h1>新闻12</h1>", html);
            Assert.Contains("<meta name=\"description\" content=\"新闻12,", html);
            browser.Get("/Article.aspx?id=99999");
            // An unknown id sends the browser back to the root.
            Assert.Equal("/", browser.Url);
        }

        [Fact]
        public void Apply_saves_the_application_and_texts_the_sales_phone()
        {
            var browser = new Browser();
            browser.Submit("/Apply.aspx", "CompanyName", "申请装饰", "ContactUser", "申请人", "CellPhone", "13911110000", "OrderType", "3");
            Assert.Equal("恭喜您，申请成功！我们会尽快跟您联系！ -> apply.html", browser.Alert);
            // OrderType 3 appears in the text as the same edition name FormatCom gives for "3".
            Assert.Contains("\"phone\": \"13800000000\", \"content\": \"您好！有新客户，请及时跟进处理！客户名称：申请装饰，联系人：申请人，手机：13911110000，申请订购施工进度旗舰版！", site.SmsLog);
            Assert.Contains("Apply.aspx", browser.Get("/apply.html"));
        }
    }
}
