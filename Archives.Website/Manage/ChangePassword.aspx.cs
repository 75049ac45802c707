/*
 * Sets a new login password for the operator named by the id query value and shows that operator's
 * name and account. LoadData fills UserName and UserAccount, which are protected so the markup can
 * show them. The submit handler calls LoadData again, because a postback starts with a fresh,
 * empty DataEntity. The password is stored as an MD5 hash of a fixed prefix joined to the trimmed
 * input.
 */
using Archives.BLL;
using Archives.Entity;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Archives.Website.Manage
{
    public partial class ChangePassword : BasePageManage
    {
        protected string UserName = string.Empty;
        protected string UserAccount = string.Empty;
        /// <summary>
        /// Starts as an empty operator with ID 0, so when id is 0 the ID test fails and nothing is
        /// shown or saved.
        /// </summary>
        private Archives.Entity.Operator DataEntity = new Archives.Entity.Operator();
        private int UID
        {
            get
            {
                int id = 0;
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    int.TryParse(Request.QueryString["id"], out id);
                }
                return id;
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
            // A null result is handled by the check below and by the checks in the submit handler.
            if (UID > 0)
                DataEntity = BizBase<OperatorBLL>.Instance.GetByID(UID);

            if (DataEntity != null && DataEntity.ID > 0)
            {
                this.UserName = DataEntity.UserName;
                this.UserAccount = DataEntity.LoginAccount;
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            LoadData();
            if (DataEntity != null)
                DataEntity.LoginPassword = Common.Util.Globals.MD5Encrypt("shigongjindu" + this.LoginPassword.Value.Trim());
            // Saving needs a loaded operator with a positive ID; otherwise the failure alert is
            // shown and the hash set above is not stored.
            if (DataEntity != null && DataEntity.ID > 0 && BizBase<OperatorBLL>.Instance.Save(DataEntity))
            {
                Common.Util.Globals.Alert(this.Page, "UpdateSucess", "修改成功！", true, "OperatorList.aspx", true);
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "UpdateFaile", "修改失败！", false, "", true);
            }
        }
    }
}
