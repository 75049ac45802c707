/*
 * Lets a company manager add a non-manager operator to their own company. Page_Load blocks anyone
 * whose IsManager is not 1 and, on first load, shows the company code. The submit handler builds
 * the login account as that code plus the typed account, hashes the password, and saves only while
 * the company's operator count is below AllowUserCount. The static checkUserAccount method reports
 * whether an account already exists.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Data;
using Common.Util;
using Archives.BLL;
using Archives.Entity;
using System.Web.Services;

namespace Archives.Website.Admin
{
    public partial class OperatorAdd : BasePageAdmin
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // This check runs on postbacks too, so a non-manager gets the alert on every request;
            // btnSubmit_Click repeats it before doing any work.
            if (CurOperator.IsManager != 1)
            {
                Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "Index.aspx", true);
            }
            else
            {
                if (!IsPostBack)
                {
                    LoadData();
                }
            }               
        }
        private void LoadData()
        {
            if(CurOperator.CompanyId>0)
            {
                Archives.Entity.Company companyEntity = BizBase<CompanyBLL>.Instance.GetByID(CurOperator.CompanyId);
                // The code is shown in a Label, whose Text is kept in view state when view state
                // is enabled, so btnSubmit_Click can read it on postback without reloading the
                // company.
                this.CompanyCode.Text = companyEntity.CompanyCode;
            }
            else
            {
                Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "OperatorList.aspx", true);
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // 非管理员：Page_Load 已提示无权限，不添加
            if (CurOperator.IsManager != 1)
            {
                return;
            }
            DateTime nowTime = DateTime.Now;

            Archives.Entity.Operator entity = new Archives.Entity.Operator();
            entity.CompanyId = CurOperator.CompanyId;
            entity.UserName = this.UserName.Value;
            // For example, company code "AB" and typed account "user01" give the login account
            // "ABuser01".
            entity.LoginAccount = this.CompanyCode.Text + this.LoginUserAccount.Value;
            // Uses the same fixed prefix and Trim as the login page, so the stored hash matches
            // what Default.aspx computes at sign-in.
            entity.LoginPassword = Globals.MD5Encrypt("shigongjindu" + this.LoginPassword.Value.Trim());
            // Operators added here are never managers, whatever the form contains.
            entity.IsManager = 0;
            entity.TelPhone = this.TelPhone.Value;
            entity.Position = this.Position.Value;
            entity.Status = (int)Archives.Entity.OperatorStatus.Normal;
            entity.CreateUserId = CurOperator.ID;
            entity.CreateTime = nowTime;


            Archives.Entity.Company coSear = BizBase<CompanyBLL>.Instance.GetByID(CurOperator.CompanyId);

            int count = BizBase<OperatorBLL>.Instance.GetOperatorCount(CurOperator.CompanyId);
            // With AllowUserCount 5, a company that already has 4 operators may add one more, and
            // a company with 5 is refused.
            if (count < coSear.AllowUserCount)
            {
                bool isSave = BizBase<OperatorBLL>.Instance.Save(entity);
                if (isSave)
                {
                    Globals.Alert(this.Page, "UpdateSucess", "添加成功！", true, "OperatorList.aspx", true);
                }
                else
                {
                    Globals.Alert(this.Page, "UpdateFaile", "添加失败！", false, "", true);
                }
            }
            else
            {
                Globals.Alert(this.Page, "UpdateFaile", "操作员数量超过当前版本限制，请升级软件版本！", false, "", true);
            }
        }
        
        /// <summary>
        /// Static [WebMethod] on a page, callable from script as a page method. It returns true
        /// when GetByUserAccount finds an operator with ID &gt; 0, and false for empty input or no
        /// match.
        /// </summary>
        [WebMethod]
        public static bool checkUserAccount(string userAccount)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(userAccount))
            {
                Operator userEntity = BizBase<OperatorBLL>.Instance.GetByUserAccount(userAccount);
                if (userEntity != null && userEntity.ID > 0)
                {
                    result = true;
                }
            }


            return result;
        }
    }
}
