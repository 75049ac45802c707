using System;
using System.Net;
using System.Xml;

using Archives.Entity;
using Common.Data;
using Archives.DAL;

namespace Archives.BLL
{
    /// <summary>
    /// Sends text messages through the gateway, logging in before each send and logging off after
    /// it.
    /// </summary>
    public class SMSBLL : BizBase<SMSBLL>
    {
        /// <summary>
        /// Shared by every call so the session cookie set at login is sent again with the send and
        /// logoff requests.
        /// </summary>
        public static CookieContainer cookieContainerSMS = new CookieContainer();
        /// <summary>
        /// One per thread: a send logs in, sends and logs off on the calling thread, so concurrent
        /// sends do not overwrite each other's session id.
        /// </summary>
        [ThreadStatic]
        public static string ActiveID = string.Empty;
        /// <summary>
        /// 调用网关发送短信
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public bool SendSms(string phone, string content)
        {
            bool code = false;
            string sendUrl = @"http://www.lanz.net.cn/LANZGateway/SendSMS.asp";
            // Login must come first: it sets ActiveID, which the parameters built below depend on.
            this.GatewayLogin();
            if (string.IsNullOrEmpty(ActiveID))
            {
                // 网关登录失败，不发送
                return code;
            }
            // Phone and content are inserted without URL encoding, so characters such as '&' or
            // '=' in them would split the form fields.
            string parameters = string.Format("ActiveID={0}&SMSType=1&Phone={1}&Content={2}",
                              ActiveID, phone, content);

            HttpWebRequest hwr = (HttpWebRequest)WebRequest.Create(sendUrl);

            // Reuses the shared cookie container so this request carries the session from the
            // login.
            hwr.CookieContainer = cookieContainerSMS;
            string rs = HttpPost.HttpSMSPost(hwr, sendUrl, parameters);
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            try
            {
                // The reply is expected to be XML with a LANZ_ROOT root; ErrorNum "0" is the only
                // value treated as success.
                xml.LoadXml(rs);
                string errorNumString = xml.SelectSingleNode("/LANZ_ROOT/ErrorNum").InnerText;
                if (errorNumString == "0")
                {
                    //成功
                    code = true;
                }
            }
            finally
            {
                // Logs off whether or not the send succeeded, also when its reply cannot be read;
                // the logoff result is not used.
                this.GatewayLogOff();
            }
            return code;
        }
        /// <summary>
        /// 网关登陆
        /// </summary>
        private void GatewayLogin()
        {
            string loginUrl = @"http://www.lanz.net.cn/LANZGateway/Login.asp";
            string parameters = @"UserID=YOUR_USER_ID&Account=YOUR_ACCOUNT&Password=YOUR_PASSWORD";

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(loginUrl);
            request.CookieContainer = cookieContainerSMS;
            string results = HttpPost.HttpSMSPost(request, loginUrl, parameters);
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            ActiveID = string.Empty;
            try
            {
                xml.LoadXml(results);
            }
            catch (XmlException)
            {
                // 网关不可达时应答为 "-200"，不是 XML：登录失败，不留会话
                return;
            }
            string errorNumString = xml.SelectSingleNode("/LANZ_ROOT/ErrorNum").InnerText;
            // Stores the session id for the send and logoff that follow, only when the login
            // succeeded (ErrorNum "0").
            if (errorNumString == "0")
            {
                ActiveID = xml.SelectSingleNode("/LANZ_ROOT/ActiveID").InnerText;
            }
        }
        /// <summary>
        /// 退出登录
        /// </summary>
        /// <returns></returns>
        private bool GatewayLogOff()
        {
            bool code = false;
            string sendUrl = @"http://www.lanz.net.cn/LANZGateway/Logoff.asp";
            // Ends the session identified by the ActiveID stored at login.
            string parameters = "ActiveID=" + ActiveID;

            HttpWebRequest hwr = (HttpWebRequest)WebRequest.Create(sendUrl);

            hwr.CookieContainer = cookieContainerSMS;
            string rs = HttpPost.HttpSMSPost(hwr, sendUrl, parameters);
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.LoadXml(rs);
            // Only ErrorNum "0" counts as a successful logoff.
            string errorNumString = xml.SelectSingleNode("/LANZ_ROOT/ErrorNum").InnerText;
            if (errorNumString == "0")
            {
                //成功
                code = true;
            }
            return code;
        }
    }
}
