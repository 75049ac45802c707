/*
 * Edits the name, phone, position and status of the operator whose ID is the id query value.
 * LoadData fills the inputs on first load. btnSubmit_Click fetches the operator again by the same
 * id, overwrites those four fields and saves, leaving account, password and company as stored.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Data;
using Common.Util;
using Archives.BLL;
using Archives.Entity;

namespace Archives.Website.Manage
{
    public partial class OperatorEdit : BasePageManage
    {
        private int UID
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
        /// <summary>
        /// Reassigned in both handlers. The instance from the initializer never reaches the form or
        /// the save, and nothing here is kept past one request.
        /// </summary>
        Archives.Entity.Operator DataEntity = new Archives.Entity.Operator();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }
        private void LoadData()
        {
            if(UID>0)
            {
                DataEntity = BizBase<OperatorBLL>.Instance.GetByID(UID);
                this.UserName.Value = DataEntity.UserName;
                this.TelPhone.Value = DataEntity.TelPhone;
                this.Position.Value = DataEntity.Position;
                // The status number selects the drop-down item with the same value text; for
                // example, Status 1 selects the item whose value is "1".
                this.OperatorStatus.SelectedValue = DataEntity.Status.ToString();
            }
            else
            {
                Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "OperatorList.aspx", true);
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
         
            // 每次提交按 id 重新读取，不与其他请求共用
            DataEntity = BizBase<OperatorBLL>.Instance.GetByID(UID);
            // A null lookup stops the update before any field is touched and raises the
            // parameter-error alert.
            if (DataEntity == null)
            {
                Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "OperatorList.aspx", true);
                return;
            }
            DataEntity.UserName = this.UserName.Value;
            DataEntity.TelPhone = this.TelPhone.Value;
            DataEntity.Position = this.Position.Value;
            // int.Parse throws on a non-numeric selected value, so the status items need numeric
            // values.
            DataEntity.Status = int.Parse(this.OperatorStatus.SelectedValue);
            bool isSave = BizBase<OperatorBLL>.Instance.Save(DataEntity);
            if (isSave)
            {
                Globals.Alert(this.Page, "UpdateSucess", "操作成功！", true, "OperatorList.aspx", true);
            }
            else
            {
                Globals.Alert(this.Page, "UpdateFaile", "操作失败！", false, "", true);
            }
        }
    }
}
