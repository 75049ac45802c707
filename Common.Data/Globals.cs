/*
 * Static helpers for Web Forms pages. Alert queues a startup script that shows a message and can
 * then redirect, MD5Encrypt hashes text into hex, and GetIP reads the client address of the
 * current request.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.UI;

namespace Common.Util
{
    /// <summary>
    /// 页面公共方法
    /// </summary>
    public class Globals
    {
        /// <summary>
        /// 弹出提示框，redirect 为 true 时随后转到 url
        /// </summary>
        public static void Alert(Page page, string key, string message, bool redirect, string url)
        {
            Alert(page, key, message, redirect, url, true);
        }

        /// <summary>
        /// 弹出提示框，redirect 为 true 时随后转到 url；addScriptTags 决定是否包上 script 标签
        /// </summary>
        public static void Alert(Page page, string key, string message, bool redirect, string url, bool addScriptTags)
        {
            // Both message and url go through JavaScriptStringEncode, so quotes and line breaks in
            // them stay inside the single-quoted literals. The redirect runs once the alert is
            // closed.
            string script = "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');";
            if (redirect)
            {
                script += "location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';";
            }
            // The key is scoped to the page's type. A second registration with the same key in one
            // request is ignored by ClientScriptManager, so only the first alert shows.
            page.ClientScript.RegisterStartupScript(page.GetType(), key, script, addScriptTags);
        }

        /// <summary>
        /// MD5 加密，返回 32 位大写十六进制字符串
        /// </summary>
        public static string MD5Encrypt(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                // The text is hashed as UTF-8, and null text throws. Each of the 16 bytes becomes
                // two hex digits, because X2 pads, so 0x0A gives 0A.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 获取访问者 IP
        /// </summary>
        public static string GetIP()
        {
            // Needs a live HttpContext and throws outside a request. The value is the address of
            // the direct peer, not a forwarded header.
            return HttpContext.Current.Request.UserHostAddress;
        }
    }
}
