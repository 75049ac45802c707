/*
 * Customer login for the public search site: the visitor enters a customer code and a verification
 * code. btnSubmit_Click checks the verification code, looks the customer up by code, logs the
 * login and stores the customer in Session["Customer"] before redirecting to Index.aspx; any
 * failure shows an alert instead. CheckVerifyCode lets the page test a code by script before
 * submitting.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Archives.Entity;
using Archives.BLL;
using Common.Data;

namespace Archives.Website.Search
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // 页面上的验证码检查可被绕过：服务器端再查一次，且每个验证码只能用一次
            if (!Common.Security.VerifyCode.Check(this.txtVerifyCode.Value.Trim(), true))
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "验证码错误！", true, "Default.aspx", true);
                return;
            }
            string code = this.txtCustomerNo.Value.Trim();
            if (!string.IsNullOrEmpty(code))
            {
                Customer userEntity= BizBase<CustomerBLL>.Instance.GetByCustomerCode(code);
                // A match needs a non-null customer with ID > 0; on a miss Session["Customer"] is
                // cleared, so an earlier login does not carry over.
                if (userEntity != null && userEntity.ID > 0)
                {
                    // The log entry and session value are written before Redirect, because
                    // Redirect ends the response and nothing after it would run.
                    SaveUserLog(userEntity.ID);
                    Session["Customer"] = userEntity;

                    Response.Redirect("Index.aspx");
                }
                else
                {
                    Session["Customer"] = null; 
                    Common.Util.Globals.Alert(this.Page, "ParameterError", "业主编码错误！", true, "Default.aspx", true);
                }
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "请输入业主编码！", true, "Default.aspx", true);
            }
        }

        private void SaveUserLog(int userId)
        {
            Archives.Entity.UserLog userLog = new Archives.Entity.UserLog();
            userLog.UserId = userId;
            userLog.LogType = (int)UserLogType.Login;
            userLog.PlatformId = (int)UserLogPlatformId.WebSearch;
            userLog.IPAddress = Common.Util.Globals.GetIP();
            userLog.CreateTime = System.DateTime.Now;

            BizBase<UserLogBLL>.Instance.Save(userLog);
        }

        [System.Web.Services.WebMethod]
        public static bool CheckVerifyCode(string code)
        {
            bool flag = false;
            if (!string.IsNullOrEmpty(code))
            {
                // Calls Check without the second argument that btnSubmit_Click passes, so this
                // pre-check is a separate call from the one that decides the login.
                flag = Common.Security.VerifyCode.Check(code);
            }
            return flag;
        }
    }
}
