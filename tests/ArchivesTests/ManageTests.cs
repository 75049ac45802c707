/*
 * Drives the /manage back office through Browser sessions, one test per area: login, index links,
 * companies, operators, archives, homeowners, knowledge items, news, orders, target customers and
 * the user log. Row pulls record ids out of list pages, and EditWhileAnotherIsOpen submits an edit
 * while a second manage session has another record's edit page open. Anonymous calls a status web
 * method with no login. Most tests then read back both the edited and the untouched record to see
 * that only the submitted one changed. They also check that UpdateStatus answers false without a
 * session and true with one.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Archives.Tests
{
    /// <summary>
    /// Shares the Site collection with the public and search tests, so these classes run one after
    /// another against the same site.
    /// </summary>
    [Collection("Site")]
    public class ManageTests
    {
        /// <summary>
        /// Returns the number in a row's first cell when a later cell holds exactly cell, lazily
        /// skipping plain-text cells between them; for
        /// "&lt;tr&gt;&lt;td&gt;7&lt;/td&gt;&lt;td&gt;a&lt;/td&gt;&lt;td&gt;mca&lt;/td&gt;" and
        /// "mca" it gives "7". Regex.Escape makes cell match literally, and with no match
        /// Groups[1].Value is an empty string. A cell containing markup before the wanted one stops
        /// the match, since [^&lt;]* allows no tags.
        /// </summary>
        private static string Row(Browser browser, string cell)
        {
            return Regex.Match(browser.Html, "<tr><td>(\\d+)</td>(?:<td>[^<]*</td>)*?<td>" + Regex.Escape(cell) + "</td>").Groups[1].Value;
        }

        /// <summary>Submits the edit page of id while a second user has the edit page of otherId open.</summary>
        private static void EditWhileAnotherIsOpen(Browser browser, string page, string id, string otherId, params string[] fields)
        {
            browser.Get(page + "?id=" + id);
            // A separate manage session opens otherId between this session's load and its post, so
            // the saved record must be the one in this post's query string, not the one opened
            // last; tests then check otherId's record is unchanged.
            Browser.Manage().Get(page + "?id=" + otherId);
            // btnSubmit is appended so the post names the submit button along with the fields.
            browser.Post(page + "?id=" + id, fields.Concat(new[] { "btnSubmit", "提交" }).ToArray());
        }

        private static string Anonymous(string page, string id)
        {
            // A new Browser carries no login, so the tests expect {"d":false}, the JSON wrapper
            // ASP.NET page methods use for a false result.
            return new Browser().Call(page + "/UpdateStatus", "{\"id\":" + id + "}");
        }

        [Fact]
        public void Login_refuses_bad_input_and_logout_ends_the_session()
        {
            var browser = new Browser();
            browser.Get("/manage/");
            // Each expected Alert pairs a message with the page named after the arrow; a wrong
            // password and then empty fields each get their own message.
            browser.Post("/manage/Default.aspx", "txtUserName", "lisi", "txtPassword", "wrong", "btnSubmit", "登录");
            Assert.Equal("用户名或密码错误！ -> Default.aspx", browser.Alert);
            browser.Post("/manage/Default.aspx", "txtUserName", "", "txtPassword", "", "btnSubmit", "登录");
            Assert.Equal("请输入用户名和密码！ -> Default.aspx", browser.Alert);
            // Correct credentials lead to the company list.
            browser.Post("/manage/Default.aspx", "txtUserName", "lisi", "txtPassword", "lisi123456", "btnSubmit", "登录");
            Assert.EndsWith("/CompanyList.aspx", browser.Url, StringComparison.OrdinalIgnoreCase);
            browser.Get("/manage/Logout.aspx");
            // After Logout, the index no longer opens and sends the browser back to /manage/.
            browser.Get("/manage/Index.aspx");
            Assert.Equal("/manage/", browser.Url);
        }

        [Fact]
        public void Index_links_every_list_and_add_page()
        {
            var html = Browser.Manage().Get("/manage/Index.aspx");
            foreach (var page in new[] { "CompanyList", "CompanyAdd", "OperatorList", "ArchiveList", "CustomerList", "KnowledgeList", "KnowledgeAdd", "NewsList", "NewsAdd", "OrderList", "TargetCustomerList", "TargetCustomerAdd", "UserLog", "Logout" })
            {
                Assert.Contains("href=\"" + page + ".aspx\"", html);
            }
        }

        [Fact]
        public void Companies_are_added_listed_edited_and_viewed()
        {
            Browser.NewCompany("mca");
            Browser.NewCompany("mcb");
            var browser = Browser.Manage();
            // checkCompanyCode answers true for a code already in use (mca was just created) and
            // false for an unknown one.
            Assert.Equal("{\"d\":true}", browser.Call("/manage/CompanyAdd.aspx/checkCompanyCode", "{\"companyCode\":\"mca\"}"));
            Assert.Equal("{\"d\":false}", browser.Call("/manage/CompanyAdd.aspx/checkCompanyCode", "{\"companyCode\":\"nobody\"}"));
            browser.Get("/manage/CompanyList.aspx");
            Assert.Contains("<td>mcb</td>", browser.Html);
            var id = Row(browser, "mca");
            var otherId = Row(browser, "mcb");
            // Company rows are found by their code cell; the edit of mca is submitted while mcb's
            // edit page is open.
            EditWhileAnotherIsOpen(browser, "/manage/CompanyEdit.aspx", id, otherId, "CompanyName", "改名装饰");
            Assert.Equal("编辑成功！ -> CompanyList.aspx", browser.Alert);
            // The company whose edit page was open during the submit keeps its name.
            Assert.Contains("<p>公司名称：mcb装饰</p>", browser.Get("/manage/CompanyView.aspx?id=" + otherId));
            browser.Get("/manage/CompanyView.aspx?id=" + id);
            Assert.Contains("<p>公司名称：改名装饰</p>", browser.Html);
            Assert.Contains("<p>软件版本：标准版</p>", browser.Html);
            // A non-numeric id is refused with an alert leading back to the list.
            browser.Get("/manage/CompanyEdit.aspx?id=x");
            Assert.Equal("参数有误！ -> CompanyList.aspx", browser.Alert);
        }

        [Fact]
        public void Operators_are_added_to_a_company_edited_and_get_new_passwords()
        {
            Browser.NewCompany("mop");
            var browser = Browser.Manage();
            browser.Get("/manage/CompanyList.aspx");
            var companyId = Row(browser, "mop");
            // The login account is stored with the company code in front: mop plus x gives mopx,
            // which checkUserAccount then reports as taken and which can log in to /admin.
            browser.Submit("/manage/OperatorAdd.aspx?id=" + companyId, "UserName", "新员工", "LoginUserAccount", "x", "LoginPassword", "p");
            Assert.Equal("添加成功！ -> OperatorList.aspx", browser.Alert);
            Assert.Equal("{\"d\":true}", browser.Call("/manage/OperatorAdd.aspx/checkUserAccount", "{\"userAccount\":\"mopx\"}"));
            Assert.Equal("/Admin/Index.aspx", Browser.Admin("mopx", "p").Url);

            browser.Get("/manage/OperatorList.aspx");
            // The cell mop is the company's first operator's account; mopx is the operator just
            // added.
            var firstOperator = Row(browser, "mop");
            var added = Row(browser, "mopx");
            EditWhileAnotherIsOpen(browser, "/manage/OperatorEdit.aspx", firstOperator, added, "UserName", "店长");
            Assert.Equal("操作成功！ -> OperatorList.aspx", browser.Alert);
            // The added operator, whose edit page was open in the other session, keeps its name.
            Assert.Contains("<td>新员工</td>", browser.Get("/manage/OperatorList.aspx"));
            EditWhileAnotherIsOpen(browser, "/manage/ChangePassword.aspx", firstOperator, added, "LoginPassword", "changed");
            Assert.Equal("修改成功！ -> OperatorList.aspx", browser.Alert);
            // The first operator logs in with the changed password and opens the admin OperatorAdd
            // page without an alert, while mopx still logs in with its own password, so the change
            // reached one operator only.
            var manager = Browser.Admin("mop", "changed");
            Assert.Equal("/Admin/Index.aspx", manager.Url);
            manager.Get("/admin/OperatorAdd.aspx");
            Assert.Null(manager.Alert);
            Assert.Equal("/Admin/Index.aspx", Browser.Admin("mopx", "p").Url);
        }

        [Fact]
        public void Archives_of_all_companies_are_listed_viewed_and_deleted()
        {
            string customerId;
            // CompanyWithHomeowner returns the company's admin session and hands back the new
            // homeowner's id; the homeowner's name is 业主 plus the phone, which is how Row finds
            // the archive.
            var admin = Browser.CompanyWithHomeowner("mar", "13500000001", out customerId);
            admin.AddArchive(customerId, "后台档案");
            var browser = Browser.Manage();
            browser.Get("/manage/ArchiveList.aspx");
            var id = Row(browser, "业主13500000001");
            Assert.Contains("<p>标题：后台档案</p>", browser.Get("/manage/ArchiveView.aspx?id=" + id));
            // Without a session the status call is refused; with one it succeeds and the entry
            // leaves the list.
            Assert.Equal("{\"d\":false}", Anonymous("/manage/ArchiveList.aspx", id));
            Assert.Equal("{\"d\":true}", browser.Call("/manage/ArchiveList.aspx/UpdateStatus", "{\"id\":" + id + "}"));
            Assert.DoesNotContain("后台档案", browser.Get("/manage/ArchiveList.aspx"));
        }

        [Fact]
        public void Homeowners_of_all_companies_are_listed_and_viewed()
        {
            string customerId;
            Browser.CompanyWithHomeowner("mcu", "13500000002", out customerId);
            var browser = Browser.Manage();
            Assert.Contains("<td>业主13500000002</td>", browser.Get("/manage/CustomerList.aspx"));
            Assert.Contains("<p>装修进度：施工阶段</p>", browser.Get("/manage/CustomerView.aspx?id=" + customerId));
        }

        [Fact]
        public void Knowledge_items_are_added_edited_viewed_and_deleted()
        {
            var browser = Browser.Manage();
            browser.Submit("/manage/KnowledgeAdd.aspx", "NoticeTitle", "防水知识", "content", "刷两遍", "PublishDate", "2026-03-01");
            Assert.Equal("发布成功！ -> KnowledgeList.aspx", browser.Alert);
            browser.Submit("/manage/KnowledgeAdd.aspx", "NoticeTitle", "吊顶知识", "content", "留检修口", "PublishDate", "2026-03-02");
            browser.Get("/manage/KnowledgeList.aspx");
            var id = Row(browser, "防水知识");
            var otherId = Row(browser, "吊顶知识");
            // One item is edited while the other's edit page is open; both views are read back to
            // see that only the first changed.
            EditWhileAnotherIsOpen(browser, "/manage/KnowledgeEdit.aspx", id, otherId, "NoticeTitle", "防水知识二");
            Assert.Equal("操作成功！ -> KnowledgeList.aspx", browser.Alert);
            Assert.Contains("<h2>防水知识二</h2>", browser.Get("/manage/KnowledgeView.aspx?id=" + id));
            Assert.Contains("<h2>吊顶知识</h2>", browser.Get("/manage/KnowledgeView.aspx?id=" + otherId));
            Assert.Equal("{\"d\":false}", Anonymous("/manage/KnowledgeList.aspx", id));
            Assert.Equal("{\"d\":true}", browser.Call("/manage/KnowledgeList.aspx/UpdateStatus", "{\"id\":" + id + "}"));
            Assert.DoesNotContain("防水知识二", browser.Get("/manage/KnowledgeList.aspx"));
        }

        [Fact]
        public void News_items_are_added_edited_and_deleted()
        {
            var browser = Browser.Manage();
            browser.Submit("/manage/NewsAdd.aspx", "NewsType", "2", "NoticeTitle", "后台新闻", "content", "正文", "PublishDate", DateTime.Now.ToString("yyyy-MM-dd"));
            Assert.Equal("发布成功！ -> NewsList.aspx", browser.Alert);
            // This item is added with an empty PublishDate.
            browser.Submit("/manage/NewsAdd.aspx", "NewsType", "2", "NoticeTitle", "无日期新闻", "content", "正文", "PublishDate", "");
            browser.Get("/manage/NewsList.aspx");
            var id = Row(browser, "后台新闻");
            // The edit also sends an empty PublishDate; both rows then show today's date in the
            // list.
            EditWhileAnotherIsOpen(browser, "/manage/NewsEdit.aspx", id, Row(browser, "无日期新闻"), "NoticeTitle", "后台新闻改", "PublishDate", "");
            Assert.Equal("操作成功！ -> NewsList.aspx", browser.Alert);
            // today closes the title cell and holds the whole next cell, so the date must sit
            // right after the title.
            var today = "</td><td>" + DateTime.Now.ToString("yyyy-MM-dd") + "</td>";
            Assert.Contains("<td>后台新闻改" + today, browser.Get("/manage/NewsList.aspx"));
            Assert.Contains("<td>无日期新闻" + today, browser.Html);
            Assert.Equal("{\"d\":false}", Anonymous("/manage/NewsList.aspx", id));
            Assert.Equal("{\"d\":true}", browser.Call("/manage/NewsList.aspx/UpdateStatus", "{\"id\":" + id + "}"));
            Assert.DoesNotContain("后台新闻改", browser.Get("/manage/NewsList.aspx"));
        }

        [Fact]
        public void Orders_from_the_apply_page_are_listed_handled_and_marked_handled()
        {
            // Orders come from two anonymous submissions of the public Apply page.
            new Browser().Submit("/Apply.aspx", "CompanyName", "订单装饰", "ContactUser", "订单人", "CellPhone", "13922220000", "OrderType", "1");
            new Browser().Submit("/Apply.aspx", "CompanyName", "另一订单", "ContactUser", "另一人", "CellPhone", "13922220001", "OrderType", "1");
            var browser = Browser.Manage();
            browser.Get("/manage/OrderList.aspx");
            var id = Row(browser, "订单装饰");
            // A handling note and IsBest 1 are submitted for one order while the other's edit page
            // is open.
            EditWhileAnotherIsOpen(browser, "/manage/OrderEdit.aspx", id, Row(browser, "另一订单"), "HandleResult", "已回电", "IsBest", "1");
            Assert.Equal("操作成功！ -> OrderList.aspx", browser.Alert);
            Assert.Equal("{\"d\":false}", Anonymous("/manage/OrderList.aspx", id));
            Assert.Equal("{\"d\":true}", browser.Call("/manage/OrderList.aspx/UpdateStatus", "{\"id\":" + id + "}"));
            // Assert.Matches takes a regex, but this pattern has no special characters, so it
            // matches the literal row; the other order's row is checked only up to its contact, so
            // its later cells may differ.
            Assert.Matches("<td>订单装饰</td><td>订单人</td><td>13922220000</td><td>免费版</td><td>是</td>", browser.Get("/manage/OrderList.aspx"));
            Assert.Contains("<td>另一订单</td><td>另一人</td>", browser.Html);
        }

        [Fact]
        public void Target_customers_are_added_checked_edited_and_marked()
        {
            var browser = Browser.Manage();
            browser.Submit("/manage/TargetCustomerAdd.aspx", "CustomerName", "目标装饰", "ContactUserName", "目标人", "CellPhone", "1", "CityName", "杭州");
            Assert.Equal("添加成功！ -> TargetCustomerList.aspx", browser.Alert);
            // checkCustomerName answers true for a name already saved.
            Assert.Equal("{\"d\":true}", browser.Call("/manage/TargetCustomerAdd.aspx/checkCustomerName", "{\"customerName\":\"目标装饰\"}"));
            browser.Submit("/manage/TargetCustomerAdd.aspx", "CustomerName", "另一目标", "ContactUserName", "另一人", "CellPhone", "2", "CityName", "温州");
            browser.Get("/manage/TargetCustomerList.aspx");
            var id = Row(browser, "目标装饰");
            EditWhileAnotherIsOpen(browser, "/manage/TargetCustomerEdit.aspx", id, Row(browser, "另一目标"), "CityName", "宁波");
            Assert.Equal("操作成功！ -> TargetCustomerList.aspx", browser.Alert);
            Assert.Equal("{\"d\":false}", Anonymous("/manage/TargetCustomerList.aspx", id));
            Assert.Equal("{\"d\":true}", browser.Call("/manage/TargetCustomerList.aspx/UpdateStatus", "{\"id\":" + id + "}"));
            // The marked customer's row shows the edited city and 是 in the last cell, while the
            // other keeps its own city.
            Assert.Contains("<td>目标装饰</td><td>目标人</td><td>1</td><td>宁波</td><td>是</td>", browser.Get("/manage/TargetCustomerList.aspx"));
            Assert.Contains("<td>另一目标</td><td>另一人</td><td>2</td><td>温州</td>", browser.Html);
        }

        [Fact]
        public void User_log_shows_the_logins()
        {
            var html = Browser.Manage().Get("/manage/UserLog.aspx");
            Assert.Contains("<td>1</td><td>127.0.0.1</td><td>" + DateTime.Now.ToString("yyyy-MM-dd"), html);
        }
    }
}
