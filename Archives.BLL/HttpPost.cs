using System;
using System.Text;
using System.Net;
using System.IO;

namespace Archives.BLL
{
    /// <summary>
    /// Http请求类    
    /// </summary>
    public class HttpPost
    {
        /// <summary>
        /// Http post执行
        /// </summary>
        /// <param name="hr"></param>
        /// <param name="url"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static string HttpSMSPost(HttpWebRequest hr, string url, string parameters)
        {
            // Stays null only until the request either returns a body or fails; the caller never
            // gets null back.
            string responseStr = null;
            // Parameters are encoded as ASCII, so any non-ASCII character in them becomes '?'
            // before it is sent.
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] reqBytes = encoding.GetBytes(parameters);

            try
            {
                hr.KeepAlive = false;
                hr.Method = "POST";
                hr.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must equal the bytes written below, or the request stream rejects
                // the write.
                hr.ContentLength = reqBytes.Length;
                // The streams and the response are closed by using, also when a write or read throws.
                using (Stream stm = hr.GetRequestStream())
                {
                    stm.Write(reqBytes, 0, reqBytes.Length);
                }
                // The reply is read with the machine's default code page, not a charset taken from
                // the response headers.
                using (HttpWebResponse hwrs = (HttpWebResponse)hr.GetResponse())
                using (StreamReader strs = new StreamReader(hwrs.GetResponseStream(), Encoding.Default))
                {
                    responseStr = strs.ReadToEnd();
                }
                return responseStr;
            }
            catch (Exception)
            {
                // Any failure, from connecting through reading, is reported as the string "-200"
                // instead of an exception.
                responseStr = "-200";
            }
            return responseStr;
        }
    }
}
