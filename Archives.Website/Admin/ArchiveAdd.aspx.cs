/*
 * Adds a progress record for one customer, named by the id query value, on behalf of the signed-in
 * operator. On first load LoadData checks that the customer exists and belongs to the operator's
 * company, then shows the customer and building names. On submit btnSubmit_Click repeats that
 * check, because a postback skips LoadData. Before saving, the handler compares the company's
 * record count with its allowed count and, when a reminder is asked for, its used message count
 * with its allowed message count. The message is sent only after a successful save, and the
 * company's used count is raised only after a successful send.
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
    public partial class ArchiveAdd : BasePageAdmin
    {

        /// <summary>
        /// Reads id from the query string; a missing, empty or non-numeric value gives 0, because
        /// int.TryParse sets id to 0 on failure.
        /// </summary>
        private int CustomerId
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
            // A zero or negative id skips the lookup and shows the parameter error with a redirect
            // to the customer list.
            if (CustomerId > 0)
            {
                Customer customer = BizBase<CustomerBLL>.Instance.GetByID(CustomerId);
                // A customer from another company is handled the same way as a missing one, so an
                // operator can only open customers of their own company.
                if (customer == null || CurOperator.CompanyId != customer.CompanyId)
                {
                    Common.Util.Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "CustomerList.aspx", true);
                    return;
                }
                this.CustomerName.Text = customer.CustomerName;

                this.BuildingName.Text = customer.BuildingName;
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "CustomerList.aspx", true);
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // The ownership check runs again here because a postback skips LoadData, and the id is
            // read from the query string again.
            Customer customer = BizBase<CustomerBLL>.Instance.GetByID(CustomerId);
            if (customer == null || CurOperator.CompanyId != customer.CompanyId)
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "CustomerList.aspx", true);
                return;
            }
            // One timestamp fills both the create and the update fields, so a new record shows the
            // two times as equal.
            DateTime nowTime = DateTime.Now;
            Archives.Entity.Archive newEntity = new Archives.Entity.Archive();
            newEntity.CompanyId = CurOperator.CompanyId;
            newEntity.CustomerId = CustomerId;
            newEntity.ProgressType = this.ProgressType.SelectedItem.Text;
            newEntity.Title = this.ArchiveTitle.Value;
            newEntity.Desciption = this.content.Value;
            newEntity.ImageUrl = string.Empty;
            newEntity.IsDelete = (int)ArchiveStatus.No;
            newEntity.UpdateUserId = CurOperator.ID;
            newEntity.UpdateTime = nowTime;
            newEntity.CreateUserId = CurOperator.ID;
            newEntity.CreateTime = nowTime;
            // This company row supplies both limits checked below and the used message count that
            // is raised after a send.
            Archives.Entity.Company com = BizBase<CompanyBLL>.Instance.GetByID(CurOperator.CompanyId);
            //判断是否超过施工档案数量
            int archiveCount = BizBase<ArchiveBLL>.Instance.GetArchiveCount(CurOperator.CompanyId);
            // At the limit the add is refused; for example, with 50 records and an ArchiveCount of
            // 50, no 51st record is made.
            if (archiveCount >= com.ArchiveCount)
            {
                Common.Util.Globals.Alert(this.Page, "UpdateFaile", "施工档案数量超过当前版本限制，请升级软件版本！", false, "", true);
                return;
            }

            //是否提醒客户
            bool isSendSMS = this.IsSendSMS.SelectedValue == "1" ? true : false;
            //判断是否超过短信数量
            if (isSendSMS && com.SMSUseCount >= com.SMSCount)
            {
                Common.Util.Globals.Alert(this.Page, "UpdateFaile", "短信已用完，请选择不提醒业主或升级软件版本！", false, "", true);
                return;
            }

            // The record is saved before any message is sent, so a failed save never uses a
            // message. A failed send still leaves the record saved and the used count unchanged.
            if (BizBase<ArchiveBLL>.Instance.Save(newEntity))
            {
                if (isSendSMS)
                {
                    //发送短信
                    if (SendSMS(customer.CellPhone))
                    {
                        // Example: SMSUseCount 9 with SMSCount 10 passes the check above and
                        // becomes 10 here, so the next request that asks for a reminder is
                        // refused.
                        com.SMSUseCount += 1;
                        BizBase<CompanyBLL>.Instance.Save(com);
                    }
                }
                Common.Util.Globals.Alert(this.Page, "UpdateSucess", "上传成功！", true, "ArchiveList.aspx", true);
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "UpdateFaile", "上传失败！", false, "", true);
            }
        }

        /// <summary>
        /// URL-encodes the fixed reminder text as GB2312, sends it to phone and returns the result
        /// reported by the message service.
        /// </summary>
        private bool SendSMS(string phone)
        {
            bool isSuccess = false;
            string content = System.Web.HttpUtility.UrlEncode("亲爱的业主，您的工地施工进度有更新，请登录【施工进度查询系统】或关注“示例科技”微信公众号查询。【示例科技】", System.Text.Encoding.GetEncoding("gb2312"));
            isSuccess = BizBase<SMSBLL>.Instance.SendSms(phone, content);
            return isSuccess;
        }
    }
}
