/*
 * Drives the homeowner search site: login with captcha and owner code, the index, the archive,
 * knowledge and notice pages, and the personal info and login log. Company builds a company with
 * one homeowner, four archive entries and four notices through its admin session. Homeowner logs a
 * fresh Browser in by phone. The permission tests open record ids of another homeowner or another
 * company and expect an alert instead of the content.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Archives.Tests
{
    [Collection("Site")]
    public class SearchTests
    {
        private static Browser Homeowner(string phone)
        {
            var browser = new Browser();
            browser.SearchLogin(phone);
            return browser;
        }

        /// <summary>A company with a homeowner, four archive entries and four notices.</summary>
        private static Browser Company(string code, string phone, out string customerId)
        {
            // Entries and notices are added in turn from 1 to 4, so number 4 is the newest of
            // each.
            var admin = Browser.CompanyWithHomeowner(code, phone, out customerId);
            for (int i = 1; i <= 4; i++)
            {
                admin.AddArchive(customerId, "档案" + i);
                admin.Submit("/admin/NoticeAdd.aspx", "NoticeTitle", "公告" + i, "content", "公告内容" + i);
            }
            return admin;
        }

        private static string[] Links(string html, string page)
        {
            // Returns link texts in page order; page is used as a regex, so its dot matches any
            // character.
            return Regex.Matches(html, page + "\\?id=\\d+\">([^<]*)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void Login_checks_the_captcha_and_the_code_and_logout_ends_the_session()
        {
            string customerId;
            Browser.CompanyWithHomeowner("slog", "13300000001", out customerId);
            var browser = new Browser();
            Assert.Contains("<img src=\"VerifyCode.aspx\"", browser.Get("/search/"));
            // Asking about a code before any captcha was made gives false.
            Assert.Equal("{\"d\":false}", browser.Call("/search/Default.aspx/CheckVerifyCode", "{\"code\":\"ABCD\"}"));
            // Posting without a captcha code is refused.
            browser.Post("/search/Default.aspx", "txtCustomerNo", "13300000001", "btnSubmit", "查询");
            Assert.Equal("验证码错误！ -> Default.aspx", browser.Alert);
            // SearchLogin returns the captcha code it entered. An unknown owner code fails on the
            // code, and posting the same captcha again is refused, so a captcha serves one attempt
            // only.
            var used = browser.SearchLogin("13300009999");
            Assert.Equal("业主编码错误！ -> Default.aspx", browser.Alert);
            browser.Post("/search/Default.aspx", "txtCustomerNo", "13300000001", "txtVerifyCode", used, "btnSubmit", "查询");
            Assert.Equal("验证码错误！ -> Default.aspx", browser.Alert);
            // An empty owner code is refused with its own alert.
            browser.SearchLogin("");
            Assert.Equal("请输入业主编码！ -> Default.aspx", browser.Alert);
            browser = Homeowner("13300000001");
            Assert.Equal("/Search/Index.aspx", browser.Url);
            browser.Get("/search/SearchLogout.aspx");
            // After logout MyInfo sends the browser back to the search login.
            browser.Get("/search/MyInfo.aspx");
            Assert.Equal("/search/", browser.Url);
        }

        [Fact]
        public void Index_shows_the_three_newest_entries_and_notices()
        {
            string customerId;
            Company("sidx", "13300000002", out customerId);
            var html = Homeowner("13300000002").Get("/search/Index.aspx");
            // The index shows three of the four, newest first.
            Assert.Equal(new[] { "档案4", "档案3", "档案2" }, Links(html, "ArchiveView.aspx"));
            Assert.Equal(new[] { "公告4", "公告3", "公告2" }, Links(html, "NoticeView.aspx"));
            Assert.Contains("href=\"MyInfo.aspx\"", html);
        }

        [Fact]
        public void Archive_list_and_view_show_only_the_homeowners_own_entries()
        {
            string customerId, otherId;
            var admin = Company("sarc", "13300000003", out customerId);
            // A second homeowner of the same company gets an entry whose id, read from the admin
            // list, the first homeowner then tries to open.
            admin.AddCustomer("13300000004");
            otherId = admin.Ids("CustomerView.aspx")[0];
            admin.AddArchive(otherId, "邻居档案");
            admin.Get("/admin/ArchiveList.aspx");
            var neighbours = admin.Ids("ArchiveView.aspx")[0];

            var browser = Homeowner("13300000003");
            var list = browser.Get("/search/ArchiveList.aspx");
            Assert.Equal(new[] { "档案4", "档案3", "档案2", "档案1" }, Links(list, "ArchiveView.aspx"));
            // The last ArchiveView link on the list is the oldest entry, 档案1.
            Assert.Contains("<p>内容：档案1内容</p>", browser.Get("/search/ArchiveView.aspx?id=" + browser.Ids("ArchiveView.aspx").Last()));
            // Another homeowner's entry in the same company is refused with an alert, and its
            // title does not appear.
            browser.Get("/search/ArchiveView.aspx?id=" + neighbours);
            Assert.Equal("您没有操作权限！ -> ArchiveList.aspx", browser.Alert);
            Assert.DoesNotContain("邻居档案", browser.Html);
        }

        [Fact]
        public void Knowledge_base_is_listed_and_viewed()
        {
            // The item is added through the manage site, yet a homeowner of a different company
            // sees it.
            Browser.Manage().Submit("/manage/KnowledgeAdd.aspx", "NoticeTitle", "选瓷砖", "content", "看釉面", "PublishDate", DateTime.Now.ToString("yyyy-MM-dd"));
            string customerId;
            Browser.CompanyWithHomeowner("skb", "13300000005", out customerId);
            var browser = Homeowner("13300000005");
            var id = Regex.Match(browser.Get("/search/KnowledgeList.aspx"), "KnowledgeView.aspx\\?id=(\\d+)\">选瓷砖<").Groups[1].Value;
            Assert.Contains("<div>看釉面</div>", browser.Get("/search/KnowledgeView.aspx?id=" + id));
        }

        [Fact]
        public void Notices_of_the_company_are_listed_and_viewed()
        {
            string customerId;
            Company("snot", "13300000006", out customerId);
            Browser.NewCompany("snot2");
            var other = Browser.Admin("snot2");
            other.Submit("/admin/NoticeAdd.aspx", "NoticeTitle", "别家公告", "content", "别家公告内容");
            // Loads the other company's notice list, so the page last loaded by other is that list
            // when its Ids call runs.
            other.Get("/admin/NoticeList.aspx");
            var browser = Homeowner("13300000006");
            Assert.Equal(new[] { "公告4", "公告3", "公告2", "公告1" }, Links(browser.Get("/search/NoticeList.aspx"), "NoticeView.aspx"));
            Assert.Contains("<div>公告内容4</div>", browser.Get("/search/NoticeView.aspx?id=" + browser.Ids("NoticeView.aspx")[0]));
            // A notice of another company is refused.
            browser.Get("/search/NoticeView.aspx?id=" + other.Ids("NoticeView.aspx")[0]);
            Assert.Equal("您没有操作权限！ -> NoticeList.aspx", browser.Alert);
            Assert.DoesNotContain("别家公告内容", browser.Html);
        }

        [Fact]
        public void My_info_and_user_log_show_the_homeowners_data_and_logins()
        {
            string customerId;
            Browser.CompanyWithHomeowner("sme", "13300000007", out customerId);
            // This first login only adds a log row; the second session is the one used.
            Homeowner("13300000007");
            var browser = Homeowner("13300000007");
            var info = browser.Get("/search/MyInfo.aspx");
            Assert.Contains("<p>姓名：业主13300000007</p>", info);
            Assert.Contains("<p>楼盘：楼盘</p>", info);
            Assert.Equal(2, browser.Get("/search/UserLog.aspx").Split(new[] { "<td>127.0.0.1</td>" }, StringSplitOptions.None).Length - 1);
        }
    }
}
