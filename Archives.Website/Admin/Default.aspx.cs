/*
 * Operator login for the admin area. btnSubmit_Click trims the user name and password, hashes the
 * password with a fixed prefix through Globals.MD5Encrypt, and looks up an operator matching both.
 * A match is refused when CompanyBLL.CheckIsExpire returns a company with ID > 0. Otherwise a
 * login entry is written and the operator is stored in Session["Operator"] before redirecting to
 * Index.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Archives.BLL;
using Archives.Entity;
using Common.Util;

namespace Archives.Website.Admin
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {

            // Only the user name is tested for emptiness; an empty password still goes through the
            // hash and lookup.
            if (!string.IsNullOrEmpty(txtUserName.Value.Trim()))
            {
               
                string userName = txtUserName.Value.Trim();
                string pwd = Globals.MD5Encrypt("shigongjindu" + txtPassword.Value.Trim());
                Operator userEntity = BizBase<OperatorBLL>.Instance.GetByNameAndPwd(userName, pwd);
                if (userEntity != null && userEntity.ID > 0)
                {
                    Archives.Entity.Company coSear = BizBase<CompanyBLL>.Instance.CheckIsExpire(userEntity.CompanyId);
                    if (coSear != null && coSear.ID > 0)
                    {
                        // The session entry is cleared on each refused path, so an earlier login
                        // does not remain active after a failed attempt.
                        Session["Operator"] = null;
                        Globals.Alert(this.Page, "ParameterError", "版本授权已到期，请联系续费！", true, "/admin/", true);
                    }
                    else
                    {
                        // The log entry is saved before Response.Redirect, because that call ends
                        // the request by default and later lines would not run.
                        SaveUserLog(userEntity.ID);

                        Session["Operator"] = userEntity;
                        Response.Redirect("Index.aspx");
                    }
                 
                }
                else
                {
                    Session["Operator"] = null;
                    Globals.Alert(this.Page, "ParameterError", "用户名或密码错误！", true, "/admin/", true);
                }
            }
            else
            {
                Globals.Alert(this.Page, "ParameterError", "请输入用户名和密码！", true, "/admin/", true);
            }
        }

        private void SaveUserLog(int userId)
        {
            Archives.Entity.UserLog entity = new Archives.Entity.UserLog();
            entity.UserId = userId;
            // LogType 2 is the same filter the admin UserLog page queries with, so these entries
            // show up in the operator's own log list.
            entity.LogType = 2;
            entity.PlatformId = 1;
            entity.IPAddress = Globals.GetIP();
            entity.CreateTime = DateTime.Now;
            BizBase<UserLogBLL>.Instance.Save(entity);
        }
    }
}
