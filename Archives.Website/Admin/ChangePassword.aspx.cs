/*
 * Lets an operator change a login password, either their own or, through the id query value,
 * another operator's. On first display, LoadData fetches the target operator and fills the name
 * and account the page shows. On submit, LoadData runs again because each request builds a fresh
 * page object, so DataEntity must be fetched again before the new hash is set and saved.
 */
using System;
using System.Web;
using System.Transactions;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Archives.Entity;
using Archives.BLL;
using Common.Util;


namespace Archives.Website.Admin
{
    /// <summary>
    /// ChangePassword
    /// 修改密码
    /// </summary>
    public class ChangePassword : BasePageAdmin
    {
        protected HtmlForm form1;

        protected HtmlInputPassword LoginPassword;

        protected Button btnSubmit;

        /// <summary>
        /// 当前修改密码的操作员
        /// </summary>
        private Operator DataEntity = new Operator();

        /// <summary>
        /// ID
        /// </summary>
        private int UID
        {
            get
            {
                int id = 0;
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    // A missing or non-numeric id leaves 0. For example, ?id=abc gives 0, so the
                    // page edits the current operator, while ?id=12 gives 12.
                    int.TryParse(Request.QueryString["id"], out id);
                }

                return id;
            }
        }

        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.LoadData();
            }
        }

        /// <summary>
        /// LoadData 加载操作员数据
        /// </summary>
        private void LoadData()
        {
            if (UID > 0)
            {
                DataEntity = BizBase<OperatorBLL>.Instance.GetByID(UID);
                // Another operator may be edited only when the current operator's IsManager equals
                // 1 and the target is in the same company or was not found. Otherwise DataEntity
                // is cleared, so a later save cannot go ahead.
                if (!((DataEntity == null || CurOperator.CompanyId == DataEntity.CompanyId) && 1 == CurOperator.IsManager))
                {
                    DataEntity = null;
                    Globals.Alert(this.Page, "UpdateSucess", "您没有操作权限！", true, "Index.aspx", true);
                }
            }
            else
            {
                DataEntity = BizBase<OperatorBLL>.Instance.GetByID(CurOperator.ID);
            }

            if (DataEntity != null && DataEntity.ID > 0)
            {
                // The name and account are set only for an existing record, so they stay empty
                // when nothing was loaded.
                UserName = DataEntity.UserName;
                UserAccount = DataEntity.LoginAccount;
            }
        }


        /// <summary>
        /// 显示数据记录的名称
        /// </summary>
        protected string UserName = string.Empty;

        /// <summary>
        /// 显示登录账户
        /// </summary>
        protected string UserAccount = string.Empty;

        /// <summary>
        /// 保存当前数据
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            this.LoadData();
            if (DataEntity != null)
                DataEntity.LoginPassword = Common.Util.Globals.MD5Encrypt("shigongjindu" + LoginPassword.Value.Trim());
            // Saving needs a loaded record with a positive ID, so a denied, missing or unknown
            // target falls through to the failure alert.
            if (DataEntity != null && DataEntity.ID > 0 && BizBase<OperatorBLL>.Instance.Save(DataEntity))
            {
                Globals.Alert(this.Page, "UpdateSucess", "修改成功！", true, "Index.aspx", true);
            }
            else
            {
                Globals.Alert(this.Page, "UpdateFaile", "修改失败！", false, "", true);
            }
        }
    }
}
