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
        /// Static and shared by all callers; each login overwrites it, so concurrent sends all use
        /// whichever session id was stored last.
        /// </summary>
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
            // Phone and content are inserted without URL encoding, so characters such as '&' or
            // '=' in them would split the form fields.
            string parameters = string.Format("ActiveID={0}&SMSType=1&Phone={1}&Content={2}",
                              ActiveID, phone, content);

            string url = sendUrl.Trim().ToString();
            HttpWebRequest hwr = (HttpWebRequest)WebRequest.Create(url);

            // Reuses the shared cookie container so this request carries the session from the
            // login.
            hwr.CookieContainer = cookieContainerSMS;
            string rs = HttpPost.HttpSMSPost(hwr, sendUrl, parameters);
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            // The reply is expected to be XML with a LANZ_ROOT root; ErrorNum "0" is the only
            // value treated as success.
            xml.LoadXml(rs);
            string errorNumString = xml.SelectSingleNode("/LANZ_ROOT/ErrorNum").InnerText;
            if (errorNumString == "0")
            {
                //成功
                code = true;
            }
            // Logs off whether or not the send succeeded; the logoff result is not used.
            this.GatewayLogOff();
            return code;
        }
        /// <summary>
        /// 网关登陆
        /// </summary>
        private void GatewayLogin()
        {
            string loginUrl = @"http://www.lanz.net.cn/LANZGateway/Login.asp";
            string parameters = @"UserID=YOUR_USER_ID&Account=YOUR_ACCOUNT&Password=YOUR_PASSWORD";

            string url = loginUrl.Trim().ToString();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = cookieContainerSMS;
            string results = HttpPost.HttpSMSPost(request, loginUrl, parameters);
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.LoadXml(results);
            string errorNumString = xml.SelectSingleNode("/LANZ_ROOT/ErrorNum").InnerText;
            // Stores the session id for the send and logoff that follow.
            ActiveID = xml.SelectSingleNode("/LANZ_ROOT/ActiveID").InnerText;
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

            string url = sendUrl.Trim().ToString();
            HttpWebRequest hwr = (HttpWebRequest)WebRequest.Create(url);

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
