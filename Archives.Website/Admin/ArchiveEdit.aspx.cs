/*
 * Edits one progress record, named by the id query value, whose customer is named by customerId.
 * On first load LoadData needs both ids to be above zero. It checks that the customer and the
 * record each belong to the operator's company, then fills the form and picks the dropdown item
 * whose text matches the stored progress type. On submit only the record id is used: the record is
 * reloaded and its company is checked again. Then only its type, title, description and update
 * fields are replaced before saving.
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
    public partial class ArchiveEdit : BasePageAdmin
    {
        /// <summary>
        /// Holds the record loaded by LoadData for the current request only; btnSubmit_Click loads
        /// its own copy.
        /// </summary>
        private Archives.Entity.Archive DataEntity = new Archives.Entity.Archive();
        /// <summary>
        /// A missing or non-numeric id gives 0.
        /// </summary>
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

        private int CustomerId
        {
            get
            {
                int id = 0;
                if (!string.IsNullOrEmpty(Request.QueryString["customerId"]))
                {
                    int.TryParse(Request.QueryString["customerId"], out id);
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
            // Both ids must be positive; if either is 0, the user is sent back to the record list
            // with a parameter error.
            if (UID > 0 && CustomerId > 0)
            {
                Customer customer = BizBase<CustomerBLL>.Instance.GetByID(CustomerId);
                if (customer == null || CurOperator.CompanyId != customer.CompanyId)
                {
                    Common.Util.Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "ArchiveList.aspx", true);
                    return;
                }
                else
                {
                    this.CustomerName.Text = customer.CustomerName;

                    this.BuildingName.Text = customer.BuildingName;
                }
                DataEntity = BizBase<ArchiveBLL>.Instance.GetByID(UID);
                // The record's company is checked separately from the customer's, because the two
                // ids arrive independently in the query string.
                if (DataEntity == null || CurOperator.CompanyId != DataEntity.CompanyId)
                {
                    Common.Util.Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "ArchiveList.aspx", true);
                    return;
                }
                // FindByText returns null when no item matches, and IndexOf of null is -1, which
                // clears the selection instead of picking a wrong type.
                this.ProgressType.SelectedIndex = this.ProgressType.Items.IndexOf(this.ProgressType.Items.FindByText(DataEntity.ProgressType));
                this.ArchiveTitle.Value = DataEntity.Title;
                this.content.Value = DataEntity.Desciption;
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "ArchiveList.aspx", true);
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {

            // A zero id skips the lookup and ends in the same permission alert as a record that is
            // missing or belongs to another company.
            Archives.Entity.Archive entity = UID > 0 ? BizBase<ArchiveBLL>.Instance.GetByID(UID) : null;
            if (entity == null || CurOperator.CompanyId != entity.CompanyId)
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "ArchiveList.aspx", true);
                return;
            }

            entity.ProgressType = this.ProgressType.SelectedItem.Text;
            entity.Title = this.ArchiveTitle.Value;
            entity.Desciption = this.content.Value;

            entity.UpdateUserId = CurOperator.ID;
            entity.UpdateTime = DateTime.Now;
            // The creation fields and IsDelete keep their loaded values, so only the edited fields
            // and the update stamp change.
            if (BizBase<ArchiveBLL>.Instance.Save(entity))
            {
                Common.Util.Globals.Alert(this.Page, "UpdateSucess", "编辑成功！", true, "ArchiveList.aspx", true);
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "UpdateFaile", "编辑失败！", false, "", true);
            }
        }
    }
}
