/*
 * Lets a manager operator edit another operator of the same company: user name, phone, position
 * and status. Page_Load checks IsManager on every request, postbacks included, and then LoadData
 * fills the form on first load. The submit handler reloads the operator by id and checks company
 * and manager rights again before copying the form values and saving.
 */
using Archives.BLL;
using Archives.Entity;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Archives.Website.Admin
{
    public partial class OperatorEdit : BasePageAdmin
    {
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
            // This check runs on postbacks too, because it comes before the IsPostBack test.
            if (CurOperator.IsManager != 1)
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "Index.aspx", true);
                return;
            }
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            if (UID > 0)
            {
                DataEntity = BizBase<OperatorBLL>.Instance.GetByID(UID);
                // A missing operator, an operator from another company, or a caller whose
                // IsManager is below 1 all get the same permission alert.
                if (DataEntity == null || CurOperator.CompanyId != DataEntity.CompanyId || CurOperator.IsManager < 1)
                {
                    Common.Util.Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "OperatorList.aspx", true);
                    return;
                }
                this.UserName.Value = DataEntity.UserName;
                this.TelPhone.Value = DataEntity.TelPhone;
                this.Position.Value = DataEntity.Position;
                // The status is matched by value; setting SelectedValue throws if the stored
                // status has no matching dropdown item.
                this.OperatorStatus.SelectedValue = DataEntity.Status.ToString();
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "OperatorList.aspx", true);
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // A zero id skips the lookup and ends in the permission alert.
            Archives.Entity.Operator entity = UID > 0 ? BizBase<OperatorBLL>.Instance.GetByID(UID) : null;
            if (entity == null || CurOperator.CompanyId != entity.CompanyId || CurOperator.IsManager < 1)
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "OperatorList.aspx", true);
                return;
            }

            entity.UserName = this.UserName.Value;
            entity.TelPhone = this.TelPhone.Value;
            entity.Position = this.Position.Value;
            // The dropdown values must be integers for int.Parse. The login account and password
            // keep their loaded values.
            entity.Status = int.Parse(OperatorStatus.SelectedValue);

            if (BizBase<OperatorBLL>.Instance.Save(entity))
            {
                Common.Util.Globals.Alert(this.Page, "UpdateSucess", "操作成功！", true, "OperatorList.aspx", true);
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "UpdateFaile", "操作失败！", false, "", true);
            }
        }
    }
}
