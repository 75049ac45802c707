/*
 * Drives the site's admin pages end to end through a Browser helper and checks the alerts,
 * redirect targets and HTML that each action produces. Each test creates companies under its own
 * account names, so its assertions do not depend on rows made by other tests. SiteFixture is
 * injected so a test can read the site's text-message log. Alerts are compared in the form
 * "message -> target". Call posts JSON to page methods, whose answers come back wrapped as {"d":
 * ...}.
 */
using System;
using System.Linq;
using Xunit;

namespace Archives.Tests
{
    /// <summary>
    /// Test classes marked with this collection run one at a time and receive one shared
    /// SiteFixture through their constructor.
    /// </summary>
    [Collection("Site")]
    public class AdminTests
    {
        private readonly SiteFixture site;

        public AdminTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void Login_refuses_bad_input_and_expired_companies_and_logout_ends_the_session()
        {
            Browser.NewCompany("alog");
            // An expiry two days in the past gives a company whose licence has ended, so even
            // correct credentials must be refused.
            Browser.NewCompany("aexp", expiresInDays: -2);
            // A wrong password, an empty account and an expired licence each alert and send the
            // browser back to /admin/. With one argument Admin logs in with the company's default
            // password, as the later successful login of alog shows.
            Assert.Equal("用户名或密码错误！ -> /admin/", Browser.Admin("alog", "bad").Alert);
            Assert.Equal("请输入用户名和密码！ -> /admin/", Browser.Admin("").Alert);
            Assert.Equal("版本授权已到期，请联系续费！ -> /admin/", Browser.Admin("aexp").Alert);
            var browser = Browser.Admin("alog");
            // A successful login lands on /Admin/Index.aspx, with a capital A.
            Assert.Equal("/Admin/Index.aspx", browser.Url);
            browser.Get("/admin/Logout.aspx");
            browser.Get("/admin/CustomerList.aspx");
            // After logout, asking for a protected page sends the browser back to the login page.
            Assert.Equal("/admin/", browser.Url);
        }

        [Fact]
        public void Index_shows_the_company_its_edition_and_counts()
        {
            string customerId;
            var browser = Browser.CompanyWithHomeowner("aidx", "13600000001", out customerId);
            browser.AddArchive(customerId, "首页档案");
            var html = browser.Get("/admin/Index.aspx");
            Assert.Contains("<p>公司名称：aidx装饰</p>", html);
            Assert.Contains("<p>软件版本：标准版</p>", html);
            // Counts show as used / limit, and the defaults of NewCompany give a limit of 5 for
            // each. The single archive, the single homeowner and the logged-in operator each count
            // as 1.
            Assert.Contains("<p>施工档案：1 / 5</p>", html);
            Assert.Contains("<p>业主：1 / 5</p>", html);
            Assert.Contains("<p>操作员：1 / 5</p>", html);
            Assert.Contains("href=\"CustomerAdd.aspx\"", html);
        }

        [Fact]
        public void Homeowners_are_added_checked_edited_viewed_and_deleted()
        {
            string customerId;
            var browser = Browser.CompanyWithHomeowner("acu", "13600000002", out customerId);
            // The page method answers true for 13600000002, the number the homeowner was created
            // with.
            Assert.Equal("{\"d\":true}", browser.Call("/admin/CustomerAdd.aspx/checkCustomerCode", "{\"customerCode\":\"13600000002\"}"));
            browser.Get("/admin/CustomerEdit.aspx?id=" + customerId);
            browser.Post("/admin/CustomerEdit.aspx?id=" + customerId, "CustomerName", "改名业主", "btnSubmit", "提交");
            Assert.Equal("编辑成功！ -> CustomerList.aspx", browser.Alert);
            var view = browser.Get("/admin/CustomerView.aspx?id=" + customerId);
            Assert.Contains("<p>姓名：改名业主</p>", view);
            // The start time was never set, so nothing follows its label.
            Assert.Contains("<p>开工时间：</p>", view);
            // UpdateStatus removes the homeowner from the list. After it returns true the new name
            // is no longer shown.
            Assert.Equal("{\"d\":true}", browser.Call("/admin/CustomerList.aspx/UpdateStatus", "{\"id\":" + customerId + "}"));
            Assert.DoesNotContain("改名业主", browser.Get("/admin/CustomerList.aspx"));
        }

        [Fact]
        public void Archives_are_added_with_and_without_a_text_edited_viewed_listed_and_deleted()
        {
            string customerId;
            var browser = Browser.CompanyWithHomeowner("aar", "13600000003", out customerId);
            // Asking to text the homeowner adds an entry to the SMS log with the homeowner's phone
            // and uses one of the 5 texts. The second archive is added without a text, so the
            // count stays at 1.
            browser.AddArchive(customerId, "水电验收", sms: true);
            Assert.Equal("上传成功！ -> ArchiveList.aspx", browser.Alert);
            Assert.Contains("\"phone\": \"13600000003\", \"content\": \"亲爱的业主，您的工地施工进度有更新", site.SmsLog);
            Assert.Contains("<p>短信：1 / 5</p>", browser.Get("/admin/Index.aspx"));
            browser.AddArchive(customerId, "泥瓦进场");
            Assert.Equal("上传成功！ -> ArchiveList.aspx", browser.Alert);
            Assert.Contains("<p>短信：1 / 5</p>", browser.Get("/admin/Index.aspx"));

            browser.Get("/admin/ArchiveList.aspx");
            // Ids returns the ids of the ArchiveView links in page order. Index 0 is the newest
            // archive, 泥瓦进场, which the deletion check below confirms: removing it leaves 水电验收
            // listed.
            var id = browser.Ids("ArchiveView.aspx")[0];
            browser.Get("/admin/ArchiveEdit.aspx?id=" + id + "&customerId=" + customerId);
            // The archive was added with progress type 3, so that option is selected. The post
            // changes it to 4, which the view shows as 竣工验收.
            Assert.Contains("<option selected=\"selected\" value=\"3\">施工阶段</option>", browser.Html);
            browser.Post("/admin/ArchiveEdit.aspx?id=" + id + "&customerId=" + customerId, "ProgressType", "4", "btnSubmit", "提交");
            Assert.Equal("编辑成功！ -> ArchiveList.aspx", browser.Alert);
            Assert.Contains("<p>施工阶段：竣工验收</p>", browser.Get("/admin/ArchiveView.aspx?id=" + id));
            Assert.Equal("{\"d\":true}", browser.Call("/admin/ArchiveList.aspx/UpdateStatus", "{\"id\":" + id + "}"));
            Assert.DoesNotContain("泥瓦进场", browser.Get("/admin/ArchiveList.aspx"));
            Assert.Contains("水电验收", browser.Html);
        }

        [Fact]
        public void Quotas_of_the_edition_refuse_more_homeowners_archives_texts_and_operators()
        {
            // Limits of one homeowner, one archive, no texts and one operator make each second
            // attempt fail. The texting attempt fails on the first try. The manager already fills
            // the only operator place, so any new operator is refused.
            Browser.NewCompany("aq", customers: 1, archives: 1, sms: 0, users: 1);
            var browser = Browser.Admin("aq");
            var customerId = browser.AddCustomer("13600000004");
            browser.Submit("/admin/CustomerAdd.aspx", "CustomerName", "第二位", "CellPhone", "13600000005");
            Assert.Equal("业主数量超过当前版本限制，请升级软件版本！", browser.Alert);
            browser.AddArchive(customerId, "短信", sms: true);
            Assert.Equal("短信已用完，请选择不提醒业主或升级软件版本！", browser.Alert);
            browser.AddArchive(customerId, "第一条");
            browser.AddArchive(customerId, "第二条");
            Assert.Equal("施工档案数量超过当前版本限制，请升级软件版本！", browser.Alert);
            browser.Submit("/admin/OperatorAdd.aspx", "UserName", "多一位", "LoginUserAccount", "m", "LoginPassword", "p");
            Assert.Equal("操作员数量超过当前版本限制，请升级软件版本！", browser.Alert);
        }

        [Fact]
        public void Another_companys_homeowner_and_archive_are_refused()
        {
            string customerId;
            var owner = Browser.CompanyWithHomeowner("aown", "13600000006", out customerId);
            owner.AddArchive(customerId, "别家档案");
            owner.Get("/admin/ArchiveList.aspx");
            var archiveId = owner.Ids("ArchiveView.aspx")[0];
            Browser.NewCompany("aother");
            var other = Browser.Admin("aother");
            other.Get("/admin/CustomerEdit.aspx?id=" + customerId);
            Assert.Equal("您没有操作权限！ -> CustomerList.aspx", other.Alert);
            other.Get("/admin/CustomerView.aspx?id=" + customerId);
            Assert.Equal("您没有操作权限！ -> CustomerList.aspx", other.Alert);
            // Besides the alert, the refused page must not leak the other company's data into its
            // HTML.
            Assert.DoesNotContain("13600000006", other.Html);
            other.Get("/admin/ArchiveView.aspx?id=" + archiveId);
            Assert.Equal("您没有操作权限！ -> ArchiveList.aspx", other.Alert);
            Assert.DoesNotContain("别家档案", other.Html);
            other.Get("/admin/ArchiveAdd.aspx?id=" + customerId);
            Assert.Equal("您没有操作权限！ -> CustomerList.aspx", other.Alert);
            // Posting the add form directly, not only opening it, must be refused as well.
            other.AddArchive(customerId, "越权档案");
            Assert.Equal("您没有操作权限！ -> CustomerList.aspx", other.Alert);

            owner.Submit("/admin/NoticeAdd.aspx", "NoticeTitle", "别家公告", "content", "内容");
            owner.Get("/admin/NoticeList.aspx");
            var noticeId = owner.Ids("NoticeView.aspx")[0];
            // Each page method is tried by the other company's admin and by a fresh Browser that
            // never logged in. All must answer false, and the owner still sees the archive
            // afterwards.
            foreach (var caller in new[] { other, new Browser() })
            {
                Assert.Equal("{\"d\":false}", caller.Call("/admin/ArchiveList.aspx/UpdateStatus", "{\"id\":" + archiveId + "}"));
                Assert.Equal("{\"d\":false}", caller.Call("/admin/CustomerList.aspx/UpdateStatus", "{\"id\":" + customerId + "}"));
                Assert.Equal("{\"d\":false}", caller.Call("/admin/NoticeList.aspx/UpdateStatus", "{\"id\":" + noticeId + "}"));
            }
            Assert.Contains("别家档案", owner.Get("/admin/ArchiveList.aspx"));
        }

        [Fact]
        public void Notices_are_added_listed_viewed_and_deleted()
        {
            Browser.NewCompany("ano");
            var browser = Browser.Admin("ano");
            browser.Submit("/admin/NoticeAdd.aspx", "NoticeTitle", "停水通知", "content", "明天停水");
            Assert.Equal("发布成功！ -> NoticeList.aspx", browser.Alert);
            browser.Get("/admin/NoticeList.aspx");
            var id = browser.Ids("NoticeView.aspx")[0];
            Assert.Contains("<h2>停水通知</h2>", browser.Get("/admin/NoticeView.aspx?id=" + id));
            Assert.Equal("{\"d\":true}", browser.Call("/admin/NoticeList.aspx/UpdateStatus", "{\"id\":" + id + "}"));
            Assert.DoesNotContain("停水通知", browser.Get("/admin/NoticeList.aspx"));
        }

        [Fact]
        public void A_manager_adds_and_edits_operators_and_others_may_not()
        {
            Browser.NewCompany("aop");
            var manager = Browser.Admin("aop");
            // False here means the account is not taken yet. The form's login staff becomes
            // aopstaff, as the staff login below shows.
            Assert.Equal("{\"d\":false}", manager.Call("/admin/OperatorAdd.aspx/checkUserAccount", "{\"userAccount\":\"aopstaff\"}"));
            manager.Submit("/admin/OperatorAdd.aspx", "UserName", "员工", "LoginUserAccount", "staff", "LoginPassword", "sp");
            Assert.Equal("添加成功！ -> OperatorList.aspx", manager.Alert);
            manager.Get("/admin/OperatorList.aspx");
            var id = manager.Ids("OperatorEdit.aspx")[0];
            manager.Get("/admin/OperatorEdit.aspx?id=" + id);
            manager.Post("/admin/OperatorEdit.aspx?id=" + id, "Position", "监理", "btnSubmit", "提交");
            Assert.Equal("操作成功！ -> OperatorList.aspx", manager.Alert);
            manager.Get("/admin/OperatorList.aspx");
            // The manager was created before the staff member and its link comes last in the list.
            // Editing its own row and logging in again checks that a manager who edits themself
            // still reaches OperatorAdd without an alert.
            var managerId = manager.Ids("OperatorEdit.aspx").Last();
            manager.Get("/admin/OperatorEdit.aspx?id=" + managerId);
            manager.Post("/admin/OperatorEdit.aspx?id=" + managerId, "Position", "经理", "btnSubmit", "提交");
            var again = Browser.Admin("aop");
            again.Get("/admin/OperatorAdd.aspx");
            Assert.Null(again.Alert);

            var staff = Browser.Admin("aopstaff", "sp");
            staff.Get("/admin/OperatorAdd.aspx");
            Assert.Equal("您没有操作权限！ -> Index.aspx", staff.Alert);
            // A non-manager who posts the add form directly must not create the account, so the
            // manager's check on aopsneak still answers false.
            staff.Post("/admin/OperatorAdd.aspx", "UserName", "偷加", "LoginUserAccount", "aopsneak", "LoginPassword", "p", "btnSubmit", "提交");
            Assert.Equal("{\"d\":false}", manager.Call("/admin/OperatorAdd.aspx/checkUserAccount", "{\"userAccount\":\"aopsneak\"}"));
            // Staff passing the manager's id to ChangePassword must not change it, since the
            // manager still logs in with the default password.
            staff.Submit("/admin/ChangePassword.aspx?id=" + managerId, "LoginPassword", "taken");
            Assert.Equal("/Admin/Index.aspx", Browser.Admin("aop").Url);
        }

        [Fact]
        public void Password_change_takes_effect_at_the_next_login()
        {
            Browser.NewCompany("apw");
            var browser = Browser.Admin("apw");
            browser.Submit("/admin/ChangePassword.aspx", "LoginPassword", "fresh");
            Assert.Equal("修改成功！ -> Index.aspx", browser.Alert);
            // Once changed, the default password is refused and only the new one logs in.
            Assert.Equal("用户名或密码错误！ -> /admin/", Browser.Admin("apw").Alert);
            Assert.Equal("/Admin/Index.aspx", Browser.Admin("apw", "fresh").Url);
        }

        [Fact]
        public void User_log_lists_the_logins_and_the_support_page_opens()
        {
            Browser.NewCompany("aul");
            Browser.Admin("aul");
            var browser = Browser.Admin("aul");
            Assert.Equal(2, browser.Get("/admin/UserLog.aspx").Split(new[] { "<td>127.0.0.1</td>" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("<h1>技术支持</h1>", browser.Get("/admin/Support.aspx"));
        }
    }
}
