/*
 * Makes a four-character captcha image and checks answers against it without using Session.
 * MakeImg draws the characters and links them to the visitor through a cookie key, reusing the key
 * if the cookie exists. It stores the text in the ASP.NET cache under that key for ten minutes and
 * renders an 80 by 28 JPEG. Check reads the same cookie to find the text, so each new image
 * replaces the visitor's previous code.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

namespace Common.Security
{
    /// <summary>
    /// 验证码：生成图片，并把验证码按访问者 Cookie 存入应用缓存，页面方法无 Session 时也能校验
    /// </summary>
    public class VerifyCode
    {
        private const string CookieName = "VerifyCodeKey";
        private const string Chars = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        private static readonly Random random = new Random();

        /// <summary>
        /// 生成新的验证码图片（JPEG）
        /// </summary>
        public MemoryStream MakeImg()
        {
            char[] code = new char[4];
            // Random is not thread-safe, and the instance is shared by all requests, so it is
            // locked while the characters are drawn.
            lock (random)
            {
                for (int i = 0; i < code.Length; i++)
                {
                    code[i] = Chars[random.Next(Chars.Length)];
                }
            }
            string text = new string(code);

            HttpContext context = HttpContext.Current;
            HttpCookie cookie = context.Request.Cookies[CookieName];
            string key = cookie != null && !string.IsNullOrEmpty(cookie.Value) ? cookie.Value : Guid.NewGuid().ToString("N");
            // The cookie is sent again on every image, as a session cookie because no expiry is
            // set.
            context.Response.Cookies.Add(new HttpCookie(CookieName, key));
            HttpRuntime.Cache.Insert(CookieName + key, text, null, DateTime.Now.AddMinutes(10), System.Web.Caching.Cache.NoSlidingExpiration);

            MemoryStream stream = new MemoryStream();
            using (Bitmap image = new Bitmap(80, 28))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold))
            {
                g.Clear(Color.White);
                g.DrawString(text, font, Brushes.DarkBlue, 6, 3);
                image.Save(stream, ImageFormat.Jpeg);
            }
            // After Save the stream's position is at its end, so the caller must rewind it or use
            // ToArray before sending it.
            return stream;
        }

        /// <summary>
        /// 校验是否为最近一次显示给该访问者的验证码（不区分大小写）；remove 为 true 时随即作废，须换新图再试
        /// </summary>
        public static bool Check(string code, bool remove = false)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[CookieName];
            // A missing cookie, an expired or absent cache entry, or a null code all lead to
            // false.
            string expected = cookie == null ? null : HttpRuntime.Cache[CookieName + cookie.Value] as string;
            if (remove && expected != null)
            {
                HttpRuntime.Cache.Remove(CookieName + cookie.Value);
            }
            return expected != null && string.Equals(expected, code, StringComparison.OrdinalIgnoreCase);
        }
    }
}
