/*
 * Sign-in for the manage area. The trimmed password is hashed with the same fixed prefix as
 * operator logins. The hash and the lower-cased user name are compared with fixed values in the
 * code. On a match an Operator with ID 1 is built in memory, not read from storage, logged, stored
 * in Session["Manage"], and the browser goes to CompanyList.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Archives.BLL;
using Archives.Entity;
using Common.Util;

namespace Archives.Website.Manage
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {

            if (!string.IsNullOrEmpty(txtUserName.Value.Trim()))
            {
               
                string userName = txtUserName.Value.Trim();
                string pwd = Globals.MD5Encrypt("shigongjindu" + txtPassword.Value.Trim());
                // The user-name test ignores case through ToLower, but the hash test is an exact,
                // case-sensitive string match, so it depends on the letter case MD5Encrypt
                // returns.
                if (userName.ToLower() == "lisi" && pwd=="DAC2A28954856938096CBE508153C0E4")
                {
                    Operator userEntity = new Operator();
                    userEntity.ID = 1;
                    userEntity.UserName = "李四";
                    SaveUserLog(userEntity.ID);

                    Session["Manage"] = userEntity;
                    Response.Redirect("CompanyList.aspx");
                }
                else
                {
                    Session["Manage"] = null;
                    Globals.Alert(this.Page, "ParameterError", "用户名或密码错误！", true, "Default.aspx", true);
                }
            }
            else
            {
                Globals.Alert(this.Page, "ParameterError", "请输入用户名和密码！", true, "Default.aspx", true);
            }
        }

        private void SaveUserLog(int userId)
        {
            Archives.Entity.UserLog entity = new Archives.Entity.UserLog();
            entity.UserId = userId;
            // Uses UserLogType.Command here, where the admin login writes the literal 2.
            entity.LogType = (int)UserLogType.Command;
            entity.PlatformId = 1;
            entity.IPAddress = Globals.GetIP();
            entity.CreateTime = DateTime.Now;
            BizBase<UserLogBLL>.Instance.Save(entity);
        }
    }
}
