/*
 * Manage-area form for adding an operator to the company named by the id query value. First load
 * shows that company's code. Submit builds the login account from the code plus the typed account,
 * hashes the password with the fixed prefix, and saves a new non-manager operator with Normal
 * status. checkUserAccount is a static page method reporting whether an account already exists.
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

namespace Archives.Website.Manage
{
    public partial class OperatorAdd : BasePageManage
    {
        /// <summary>
        /// The result is 0 when id is missing or not an integer. A postback keeps the same URL, so
        /// the submit handler sees the same company id as the first load.
        /// </summary>
        private int CompanyId
        {
            get
            {
                int result = 0;
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    int.TryParse(Request.QueryString["id"], out result);
                }
                return result;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }
        private void LoadData()
        {
            if(CompanyId>0)
            {
                Archives.Entity.Company companyEntity = BizBase<CompanyBLL>.Instance.GetByID(CompanyId);
                // Shown in a Label whose Text survives postbacks in view state; btnSubmit_Click
                // relies on it to build LoginAccount.
                this.CompanyCode.Text = companyEntity.CompanyCode;
            }
            else
            {
                Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "OperatorList.aspx", true);
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
          

            Operator entity = new Operator();
            // The new operator joins the company from the URL, while CreateUserId takes
            // CurOperator.ID from the base page.
            entity.CompanyId = CompanyId;
            entity.UserName = this.UserName.Value;
            // For example, company code "AB" plus typed account "user01" is stored as "ABuser01",
            // the same form the admin add page produces.
            entity.LoginAccount = this.CompanyCode.Text + this.LoginUserAccount.Value;
            entity.LoginPassword = Globals.MD5Encrypt("shigongjindu" + this.LoginPassword.Value.Trim());
            entity.IsManager = 0;
            entity.TelPhone = this.TelPhone.Value;
            entity.Position = this.Position.Value;
            entity.Status = (int)Archives.Entity.OperatorStatus.Normal;
            entity.CreateUserId = CurOperator.ID;
            entity.CreateTime = DateTime.Now;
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

        /// <summary>
        /// Returns true when GetByUserAccount finds an operator with ID &gt; 0, and false for empty
        /// input or no match.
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
