/*
 * Exercises the data and business layers directly against a database, plus two pieces of site code
 * that need no browser. DataTests saves rows through the BLL singletons, then reads them back
 * through search, count, lookup and delete calls. PagingParam serves both as the page request and
 * as the object the search fills with the total record count. Most tests filter on a company id of
 * their own (501, 502, 601), so rows saved by other tests stay out of their counts. The captcha
 * check runs through CaptchaProbe inside a separate AppDomain that CaptchaTests creates and
 * unloads.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using Archives.BLL;
using Archives.DAL;
using Archives.Entity;
using Common.Data;
using Xunit;

namespace Archives.Tests
{
    /// <summary>
    /// Classes sharing the Database collection run one after another, not in parallel, as xUnit
    /// does for a shared collection.
    /// </summary>
    [Collection("Database")]
    public class DataTests
    {
        /// <summary>
        /// Search calls write RecordCount back into this same object, so tests keep a reference to
        /// it and read the count after the search.
        /// </summary>
        private static PagingParam Page(int index, int size)
        {
            return new PagingParam { PageIndex = index, PageSize = size };
        }

        [Fact]
        public void ScheduleTypes_are_saved_updated_and_listed_by_sort_with_status_filter()
        {
            // The same object is saved again further down, so the second Save must update the
            // inserted row instead of adding another; the count of 2 below confirms it, where a
            // new row would make 3.
            var first = new ScheduleType { ScheduleName = "水电", Sort = 2, Status = 1 };
            Assert.True(ScheduleTypeBLL.Instance.Save(first));
            Assert.True(ScheduleTypeBLL.Instance.Save(new ScheduleType { ScheduleName = "设计", Sort = 1, Status = 1 }));
            // This Status 0 row stays out of the Status = 1 search.
            Assert.True(ScheduleTypeBLL.Instance.Save(new ScheduleType { ScheduleName = "停用", Sort = 0, Status = 0 }));
            first.ScheduleName = "水电改";
            Assert.True(ScheduleTypeBLL.Instance.Save(first));

            var paging = Page(1, 10);
            // Results run by Sort ascending: 设计 (Sort 1) comes before 水电改 (Sort 2), and the Status
            // 0 row is filtered out, giving two records.
            var list = ScheduleTypeBLL.Instance.SearchList(new ScheduleType { Status = 1 }, paging);
            Assert.Equal(new[] { "设计", "水电改" }, list.Select(p => p.ScheduleName));
            Assert.Equal(2, paging.RecordCount);
            Assert.Equal("水电改", ScheduleTypeBLL.Instance.GetByID(first.ID).ScheduleName);
            // After DeleteByID, GetByID on the same id yields null.
            Assert.True(ScheduleTypeBLL.Instance.DeleteByID(first.ID));
            Assert.Null(ScheduleTypeBLL.Instance.GetByID(first.ID));
        }

        [Fact]
        public void Customer_search_filters_company_and_status_names_the_creator_and_pages()
        {
            // The customer search fills OperatorUserName with this UserName, matched through each
            // customer's CreateUserId.
            var creator = new Operator { CompanyId = 501, UserName = "录入员", LoginAccount = "c501", LoginPassword = "x", Status = 1, CreateTime = DateTime.Now };
            Assert.True(OperatorBLL.Instance.Save(creator));
            for (int i = 1; i <= 3; i++)
            {
                Assert.True(CustomerBLL.Instance.Save(new Customer { CompanyId = 501, CustomerName = "业主" + i, CustomerCode = "501-" + i, Status = 1, CreateUserId = creator.ID, CreateTime = DateTime.Now }));
            }
            // This Status 0 customer of 501 is counted by neither the search, GetCustomerCount nor
            // the lookup by code.
            Assert.True(CustomerBLL.Instance.Save(new Customer { CompanyId = 501, CustomerName = "已删", CustomerCode = "501-x", Status = 0, CreateUserId = creator.ID, CreateTime = DateTime.Now }));
            // CreateUserId 9999 has no saved operator, so the search below leaves OperatorUserName
            // null for this row.
            Assert.True(CustomerBLL.Instance.Save(new Customer { CompanyId = 502, CustomerName = "别家", CustomerCode = "502-1", Status = 1, CreateUserId = 9999, CreateTime = DateTime.Now }));

            // Page 2 of size 2 over the three active 501 customers: page 1 holds 业主3 and 业主2, so
            // only 业主1 is left, the order running from the last saved to the first.
            var paging = Page(2, 2);
            var page2 = CustomerDAL.Instance.SearchList(new Customer { CompanyId = 501, Status = 1 }, paging);
            Assert.Equal(3, paging.RecordCount);
            Assert.Equal("业主1", Assert.Single(page2).CustomerName);
            Assert.Equal("录入员", page2[0].OperatorUserName);

            var other = CustomerDAL.Instance.SearchList(new Customer { CompanyId = 502, Status = 1 }, Page(1, 10));
            Assert.Null(Assert.Single(other).OperatorUserName);
            // Only active customers count: three of the four saved for 501.
            Assert.Equal(3, CustomerBLL.Instance.GetCustomerCount(501));
            Assert.Null(CustomerBLL.Instance.GetByCustomerCode("501-x"));
            Assert.Equal("业主2", CustomerBLL.Instance.GetByCustomerCode("501-2").CustomerName);
        }

        [Fact]
        public void Archive_search_leaves_out_deleted_entries_unless_asked_for_any_state()
        {
            // Archive has no CustomerName set here; the search fills it from this customer through
            // CustomerId.
            var customer = new Customer { CompanyId = 601, CustomerName = "档案业主", CustomerCode = "601-1", Status = 1, CreateTime = DateTime.Now };
            Assert.True(CustomerBLL.Instance.Save(customer));
            // Three entries with IsDelete 0, 1, 0, titled t0, t1, t0.
            foreach (var deleted in new[] { 0, 1, 0 })
            {
                Assert.True(ArchiveBLL.Instance.Save(new Archive { CompanyId = 601, CustomerId = customer.ID, Title = "t" + deleted, IsDelete = deleted, CreateTime = DateTime.Now, UpdateTime = DateTime.Now }));
            }
            var paging = Page(1, 10);
            // ArchiveStatus.No selects the two entries saved with IsDelete 0; IsDelete -1 further
            // down drops the filter and returns all three.
            var live = ArchiveBLL.Instance.SearchList(new Archive { CompanyId = 601, IsDelete = (int)ArchiveStatus.No }, paging);
            Assert.Equal(2, paging.RecordCount);
            Assert.All(live, a => Assert.Equal("档案业主", a.CustomerName));
            Assert.Equal(3, ArchiveBLL.Instance.SearchList(new Archive { CompanyId = 601, IsDelete = -1 }, Page(1, 10)).Count);
            // GetArchiveCount counts only entries not marked deleted: two of three.
            Assert.Equal(2, ArchiveBLL.Instance.GetArchiveCount(601));
        }

        [Fact]
        public void A_company_counts_as_expired_only_a_day_after_its_expiry_time()
        {
            // Saves a company expiring at the given time; its code is the first eight hex
            // characters of a new Guid, so each saved company has a different code.
            Func<DateTime, Company> save = expired =>
            {
                var company = new Company { CompanyName = "c", CompanyAddress = "a", CompanyCode = Guid.NewGuid().ToString("N").Substring(0, 8), ContactName = "n", CellPhone = "1", Status = 1, RegisterTime = DateTime.Now, ExpiredTime = expired, CreateTime = DateTime.Now };
                Assert.True(CompanyBLL.Instance.Save(company));
                return company;
            };
            // 20 hours past ExpiredTime still gives null (not expired), while 28 hours past gives
            // a result, so the cut-off lies between them.
            Assert.Null(CompanyBLL.Instance.CheckIsExpire(save(DateTime.Now.AddHours(-20)).ID));
            Assert.NotNull(CompanyBLL.Instance.CheckIsExpire(save(DateTime.Now.AddHours(-28)).ID));
        }

        [Fact]
        public void News_pages_come_from_the_cached_list_newest_first()
        {
            for (int i = 1; i <= 5; i++)
            {
                // Five type-2 items published on days 1 to 5 of one month; the type-1 item and the
                // one dated three days ahead stay out of the list, so RecordCount is 5.
                Assert.True(NewsBLL.Instance.Save(new News { NewsType = 2, Title = "n" + i, NewsContent = "c", Status = 1, PublishDate = new DateTime(2025, 1, i), CreateTime = DateTime.Now }));
            }
            Assert.True(NewsBLL.Instance.Save(new News { NewsType = 1, Title = "other type", NewsContent = "c", Status = 1, PublishDate = new DateTime(2025, 2, 1), CreateTime = DateTime.Now }));
            Assert.True(NewsBLL.Instance.Save(new News { NewsType = 2, Title = "future", NewsContent = "c", Status = 1, PublishDate = DateTime.Now.AddDays(3), CreateTime = DateTime.Now }));

            // Newest first, two per page: page 1 holds n5 and n4, page 2 holds n3 and n2.
            var paging = Page(2, 2);
            var page2 = NewsBLL.Instance.GetNewsList(new News(), paging);
            Assert.Equal(5, paging.RecordCount);
            Assert.Equal(new[] { "n3", "n2" }, page2.Select(p => p.Title));
        }

        [Fact]
        public void Deleting_an_id_that_has_no_row_gives_false()
        {
            // 987654 matches no row, and each DeleteByID returns false when nothing matches.
            Assert.False(NewsBLL.Instance.DeleteByID(987654));
            Assert.False(OperatorBLL.Instance.DeleteByID(987654));
            Assert.False(OrderApplyBLL.Instance.DeleteByID(987654));
        }
    }

    /// <summary>
    /// With no Collection attribute, xUnit may run this class alongside the Database and Site
    /// collections.
    /// </summary>
    public class FormatComTests
    {
        [Fact]
        public void Stage_and_edition_names_fall_back_to_the_first_and_images_move_to_the_image_domain()
        {
            // 4 gives its own stage name while 0 gives the first name of the list; likewise "3"
            // gives its own edition and null the first.
            Assert.Equal("竣工验收", FormatCom.Instance.GetConstructionStatus(4));
            Assert.Equal("设计阶段", FormatCom.Instance.GetConstructionStatus(0));
            Assert.Equal("旗舰版", FormatCom.Instance.GetSoftwareVersion("3"));
            Assert.Equal("免费版", FormatCom.Instance.GetSoftwareVersion(null));
            // A site-relative kindeditor src becomes an absolute address on the image domain, with
            // the rest of the tag kept as it was.
            Assert.Equal("<img src=\"http://img.test/kindeditor/a.png\">", FormatCom.Instance.FormatImageUrl("<img src=\"/kindeditor/a.png\">"));
        }
    }

    /// <summary>Runs the captcha in an AppDomain of its own, where System.Web may read the site's configuration.</summary>
    public class CaptchaProbe : MarshalByRefObject
    {
        public bool[] Run(string site)
        {
            // These two AppDomain entries give System.Web the application's virtual root and
            // physical folder, which it uses to find the site's configuration.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", site);
            // The response writes to TextWriter.Null, so no output goes anywhere, but its Cookies
            // collection keeps what MakeImg sets.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/search/VerifyCode.aspx", ""), new HttpResponse(TextWriter.Null));
            bool isJpeg;
            // JPEG data starts with the byte 0xFF, so the first byte tells whether a JPEG came
            // out.
            using (var image = new Common.Security.VerifyCode().MakeImg()) isJpeg = image.ToArray()[0] == 0xFF;
            // MakeImg leaves a VerifyCodeKey cookie on the response and caches the shown code
            // under "VerifyCodeKey" plus the cookie's value; reading both recovers the code
            // without reading the image.
            var cookie = HttpContext.Current.Response.Cookies["VerifyCodeKey"];
            var shown = (string)HttpRuntime.Cache["VerifyCodeKey" + cookie.Value];

            // A fresh context stands for the next request: Check runs first without the cookie and
            // fails, then with the cookie added so the cached code can be found.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/search/Default.aspx", ""), new HttpResponse(TextWriter.Null));
            var withoutCookie = Common.Security.VerifyCode.Check(shown);
            HttpContext.Current.Request.Cookies.Add(cookie);
            // Results in order: image is JPEG, check without cookie, lower-cased code (accepted,
            // so case is ignored), code with an extra character (refused).
            return new[] { isJpeg, withoutCookie, Common.Security.VerifyCode.Check(shown.ToLower()), Common.Security.VerifyCode.Check(shown + "X") };
        }
    }

    public class CaptchaTests
    {
        [Fact]
        public void The_captcha_check_accepts_only_the_code_last_shown_to_this_visitor()
        {
            // The new domain copies this domain's setup so it can load the test assembly;
            // CaptchaProbe derives from MarshalByRefObject, so the unwrapped object is a proxy and
            // Run executes inside that domain.
            var domain = AppDomain.CreateDomain("captcha", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var probe = (CaptchaProbe)domain.CreateInstanceAndUnwrap(typeof(CaptchaProbe).Assembly.FullName, typeof(CaptchaProbe).FullName);
                // The site folder is passed with a trailing slash, the form in which Run stores it
                // as .appPath.
                Assert.Equal(new[] { true, false, true, false }, probe.Run(Path.Combine(Repo.Root, "Archives.Website") + "/"));
            }
            finally
            {
                // Unloading in finally drops the domain and its HttpRuntime state even when the
                // assertion throws.
                AppDomain.Unload(domain);
            }
        }
    }
}
