/*
 * Test support for the Archives site. Repo locates the solution folder and its SQL schema, and
 * DatabaseFixture builds a throwaway SQLite database from that schema for in-process tests.
 * SiteFixture launches the site with start.sh on fixed ports, seeds twelve news items through the
 * back office, and runs stop.sh when disposed. Browser keeps a cookie session and replays forms
 * from the last page it read. It also calls page methods, reads the captcha by redrawing
 * candidates and comparing pixels, and wraps the steps that create companies, operators,
 * homeowners and archives.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Archives.Tests
{
    /// <summary>
    /// Root is found by walking up from the test binaries' base directory until a folder holding
    /// Archives.slnx appears; Schema is the SQL script beneath it.
    /// </summary>
    public static class Repo
    {
        public static readonly string Root = FindRoot();
        public static readonly string Schema = Path.Combine(Root, "Archives.Website", "App_Data", "Archives.sql");

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Archives.slnx"))) dir = dir.Parent;
            return dir.FullName;
        }
    }

    /// <summary>A fresh SQLite database from the shipped schema, used by the in-process tests.</summary>
    public class DatabaseFixture
    {
        /// <summary>
        /// Each fixture instance gets its own temp folder and sets it as DataDirectory before the
        /// schema runs, so connection strings written with |DataDirectory| point at this fresh
        /// Archives.db.
        /// </summary>
        public DatabaseFixture()
        {
            var dir = Path.Combine(Path.GetTempPath(), "archives-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(dir, "Archives.db")))
            {
                connection.Open();
                // The whole schema file is sent as one command text, which SQLite runs statement
                // by statement.
                using (var command = new SQLiteCommand(File.ReadAllText(Repo.Schema), connection)) command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Test classes marked with the "Database" collection share one DatabaseFixture, and xUnit does
    /// not run them in parallel with each other.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }

    /// <summary>The site started the README's way (start.sh) on a fresh database, with news seeded from the back office.</summary>
    public class SiteFixture : IDisposable
    {
        public const string Base = "http://127.0.0.1:18080";
        public readonly string RunDir = Path.Combine(Path.GetTempPath(), "archives-site-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The existing database file is deleted first, and File.Delete does not throw when it is
        /// absent. start.sh must then exit with 0, or the fixture fails before any seeding.
        /// </summary>
        public SiteFixture()
        {
            File.Delete(Path.Combine(Repo.Root, "Archives.Website", "App_Data", "Archives.db"));
            Assert.Equal(0, Script("start.sh"));
            var manage = Browser.Manage();
            // i runs from 1 to 12, giving twelve items titled with the numbers 1 to 12 and dated
            // days 1 to 12 of one month, formatted yyyy-MM-dd.
            for (int i = 1; i <= 12; i++)
            {
                manage.Submit("/manage/NewsAdd.aspx", "NewsType", "2", "NoticeTitle", "新闻" + i, "content", "正文" + i,
                    "PublishDate", new DateTime(2026, 1, i).ToString("yyyy-MM-dd"));
            }
            // 首页与新闻列表缓存 60 分钟：先载入，之后各测试看到的都是这 12 条
            new Browser().Get("/");
            new Browser().Get("/News.aspx");
        }

        public string SmsLog
        {
            // This returns an empty string when the scripts have not written sms.log under RunDir,
            // so tests can compare text without checking that the file exists.
            get { var file = Path.Combine(RunDir, "sms.log"); return File.Exists(file) ? File.ReadAllText(file) : ""; }
        }

        private int Script(string name)
        {
            // The script runs under bash and blocks until it exits. The ports, RUN_DIR and
            // SKIP_BUILD reach it only through environment variables, so start.sh and stop.sh see
            // the same RunDir.
            var info = new ProcessStartInfo("bash", Path.Combine(Repo.Root, name)) { UseShellExecute = false };
            info.EnvironmentVariables["PORT"] = "18080";
            info.EnvironmentVariables["FCGI_PORT"] = "19000";
            info.EnvironmentVariables["GATEWAY_PORT"] = "18091";
            info.EnvironmentVariables["RUN_DIR"] = RunDir;
            info.EnvironmentVariables["SKIP_BUILD"] = "1";
            using (var process = Process.Start(info))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        public void Dispose()
        {
            // The exit code of stop.sh is ignored here.
            Script("stop.sh");
        }
    }

    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }

    /// <summary>A browser: cookies, form posts with the page's hidden fields, page-method calls.</summary>
    public class Browser
    {
        /// <summary>
        /// Every Browser has its own CookieContainer, so separate instances are separate sessions.
        /// All calls block on .Result.
        /// </summary>
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), UseProxy = false });
        public string Url;
        public string Html;

        public string Get(string path)
        {
            var response = client.GetAsync(SiteFixture.Base + path).Result;
            // Url is the path of the final request, which is the page reached after any redirect
            // the handler followed.
            Url = response.RequestMessage.RequestUri.AbsolutePath;
            return Html = response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Posts the form of the page last read as a browser does (its inputs, textareas and selections), with the given fields.</summary>
        public string Post(string path, params string[] fields)
        {
            var form = new Dictionary<string, string>();
            // The form is rebuilt only from the Html of the last Get or Post. Each named input is
            // kept except submit buttons, and an input without a value attribute is sent as "".
            foreach (Match input in Regex.Matches(Html, "<input ([^>]*)>"))
            {
                // Only double-quoted attributes are read, and values are HTML-decoded; for
                // example, name="a" value="x&amp;y" gives a = "x&y".
                var a = Regex.Matches(input.Groups[1].Value, "(\\w+)=\"([^\"]*)\"").Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
                if (a.ContainsKey("name") && (!a.ContainsKey("type") || a["type"] != "submit")) form[a["name"]] = a.ContainsKey("value") ? a["value"] : "";
            }
            // Leading line breaks inside a textarea are dropped before decoding.
            foreach (Match area in Regex.Matches(Html, "<textarea name=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                form[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value.TrimStart('\r', '\n'));
            foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                // The selected option is found only when selected="selected" is written before
                // value. Otherwise the first value in the select is used.
                var option = Regex.Match(select.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                form[select.Groups[1].Value] = (option.Success ? option : Regex.Match(select.Groups[2].Value, "value=\"([^\"]*)\"")).Groups[1].Value;
            }
            // The given fields come in name/value pairs and override anything scraped; an odd
            // count throws on the last name.
            for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            var response = client.PostAsync(SiteFixture.Base + path, new FormUrlEncodedContent(form)).Result;
            Url = response.RequestMessage.RequestUri.AbsolutePath;
            return Html = response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Opens path and presses its submit button with the given fields.</summary>
        public string Submit(string path, params string[] fields)
        {
            // The page is fetched first so its hidden fields are current, then the post adds
            // btnSubmit with the button's caption.
            Get(path);
            return Post(path, fields.Concat(new[] { "btnSubmit", "提交" }).ToArray());
        }

        public string Call(string path, string json)
        {
            // Call posts raw JSON to a page method and returns the response body without changing
            // Url or Html.
            return client.PostAsync(SiteFixture.Base + path, new StringContent(json, Encoding.UTF8, "application/json")).Result
                .Content.ReadAsStringAsync().Result;
        }

        /// <summary>The message and target of the page's alert script, e.g. "添加成功！ -> CompanyList.aspx".</summary>
        public string Alert
        {
            get
            {
                // Only the first alert is read. The location.href target is added after " -> "
                // when it directly follows, and null is returned when the page has no alert.
                var m = Regex.Match(Html, "alert\\('([^']*)'\\);(?:location.href='([^']*)')?");
                return m.Success ? (m.Groups[1].Value + (m.Groups[2].Success ? " -> " + m.Groups[2].Value : "")) : null;
            }
        }

        public List<string> Ids(string page)
        {
            // Ids are returned in order of first appearance with duplicates removed. page is not
            // regex-escaped, so a "." in it matches any character.
            return Regex.Matches(Html, page + "\\?id=(\\d+)").Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToList();
        }

        /// <summary>Reads the captcha the site draws for this visitor, as a person would: each place takes the character whose drawing comes closest.</summary>
        public string ReadCaptcha()
        {
            // The image is fetched with this browser's cookies, so it belongs to the current
            // session. The guess starts as "2222" and makes two passes over the 32 candidate
            // characters. In the first pass each place is scored with only the prefix up to it
            // drawn; the second pass re-scores each place with all four drawn. That gives 256
            // renderings, and ties keep the earlier candidate.
            using (var shown = new Bitmap(new MemoryStream(client.GetByteArrayAsync(SiteFixture.Base + "/search/VerifyCode.aspx").Result)))
            {
                var code = "2222".ToCharArray();
                for (int pass = 0; pass < 2; pass++)
                {
                    for (int i = 0; i < code.Length; i++)
                    {
                        var length = pass == 0 ? i + 1 : code.Length;
                        char best = code[i];
                        long bestDistance = long.MaxValue;
                        foreach (var c in "23456789ABCDEFGHJKLMNPQRSTUVWXYZ")
                        {
                            code[i] = c;
                            var distance = Distance(shown, new string(code, 0, length));
                            if (distance < bestDistance)
                            {
                                bestDistance = distance;
                                best = c;
                            }
                        }
                        code[i] = best;
                    }
                }
                return new string(code);
            }
        }

        private static long Distance(Bitmap shown, string text)
        {
            // The text is drawn bold at 14 points in dark blue at (6,3) on white, on an 80×28
            // canvas. The score is the sum of per-channel absolute differences, at most 2240 × 765
            // = 1,713,600. The shown image must be at least 80×28, or GetPixel throws.
            using (var drawn = new Bitmap(80, 28))
            using (var g = Graphics.FromImage(drawn))
            using (var font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold))
            {
                g.Clear(Color.White);
                g.DrawString(text, font, Brushes.DarkBlue, 6, 3);
                long sum = 0;
                for (int x = 0; x < 80; x++)
                    for (int y = 0; y < 28; y++)
                    {
                        Color a = shown.GetPixel(x, y), b = drawn.GetPixel(x, y);
                        sum += Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B);
                    }
                return sum;
            }
        }

        /// <summary>Logs in at /search/ with the homeowner code and the captcha read off the image; returns the captcha.</summary>
        public string SearchLogin(string customerNo)
        {
            // Loading the search page first provides the session and the form that Post replays. A
            // guess is posted only if the CheckVerifyCode page method answers exactly {"d":true}.
            // Each try fetches the image again, and after 10 rejected tries an exception is
            // thrown.
            Get("/search/");
            for (int tries = 0; tries < 10; tries++)
            {
                var captcha = ReadCaptcha();
                if (Call("/search/Default.aspx/CheckVerifyCode", "{\"code\":\"" + captcha + "\"}") != "{\"d\":true}")
                    continue;
                Post("/search/Default.aspx", "txtCustomerNo", customerNo, "txtVerifyCode", captcha, "btnSubmit", "查询");
                return captcha;
            }
            throw new Exception("captcha not read");
        }

        public static Browser Manage()
        {
            var browser = new Browser();
            browser.Get("/manage/");
            browser.Post("/manage/Default.aspx", "txtUserName", "lisi", "txtPassword", "lisi123456", "btnSubmit", "登录");
            return browser;
        }

        /// <summary>Adds a company with its first operator (account = code, password "pw") from the back office.</summary>
        public static void NewCompany(string code, int customers = 5, int archives = 5, int sms = 5, int users = 5, int expiresInDays = 365)
        {
            // Each call logs into the back office with a new session. The company name is the code
            // plus a suffix, registered today and expiring expiresInDays later, and the quotas are
            // sent as form strings.
            Manage().Submit("/manage/CompanyAdd.aspx", "CompanyName", code + "装饰", "CompanyCode", code, "CompanyAddress", "地址",
                "ContactName", "联系人", "CellPhone", "13900000000", "SoftwareVersion", "2", "TotalAmount", "100",
                "RegisterTime", DateTime.Now.ToString("yyyy-MM-dd"), "ExpiredTime", DateTime.Now.AddDays(expiresInDays).ToString("yyyy-MM-dd"),
                "IsOpenSMS", "1", "SMSCount", sms.ToString(), "AllowUserCount", users.ToString(), "CustomerCount", customers.ToString(),
                "ArchiveCount", archives.ToString(), "NetSpaceCount", "0", "ServiceCardCount", "0", "LoginPassword", "pw");
        }

        public static Browser Admin(string account, string password = "pw")
        {
            var browser = new Browser();
            browser.Get("/admin/");
            browser.Post("/admin/Default.aspx", "txtUserName", account, "txtPassword", password, "btnSubmit", "登录");
            return browser;
        }

        /// <summary>Adds a homeowner (code = phone) as the given company operator and returns its id.</summary>
        public string AddCustomer(string phone)
        {
            // The id returned is the first CustomerView link on the list page, so it depends on
            // the order in which that list is shown.
            Submit("/admin/CustomerAdd.aspx", "CustomerName", "业主" + phone, "CellPhone", phone, "BuildingName", "楼盘",
                "HouseArea", "90", "ConstructionStatus", "3", "IsReceiveSMS", "1");
            Get("/admin/CustomerList.aspx");
            return Ids("CustomerView.aspx")[0];
        }

        public List<string> Column(int index)
        {
            // index counts the cells skipped before the one returned, so 2 yields each row's third
            // cell. Only rows written as <tr><td>… with no attributes or whitespace between the
            // tags match.
            return Regex.Matches(Html, "<tr>(?:<td>.*?</td>){" + index + "}<td>(.*?)</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        }

        /// <summary>A company, its first operator logged in at /admin/, and one homeowner; returns the operator's browser.</summary>
        public static Browser CompanyWithHomeowner(string code, string phone, out string customerId, int archives = 5, int sms = 5)
        {
            // The archive and SMS quotas are passed through, and the other limits keep
            // NewCompany's defaults.
            NewCompany(code, archives: archives, sms: sms);
            var admin = Admin(code);
            customerId = admin.AddCustomer(phone);
            return admin;
        }

        public string AddArchive(string customerId, string title, bool sms = false)
        {
            // The returned value is the HTML of the page after the submit. IsSendSMS is "1" only
            // when sms is true.
            return Submit("/admin/ArchiveAdd.aspx?id=" + customerId, "ProgressType", "3", "ArchiveTitle", title,
                "content", title + "内容", "IsSendSMS", sms ? "1" : "0");
        }
    }
}
