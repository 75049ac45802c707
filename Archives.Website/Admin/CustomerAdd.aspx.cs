/*
 * Creates a customer for the signed-in operator's company from the posted form, and offers a page
 * method that tells the browser whether a customer code is already taken. The submit handler
 * copies the form fields and uses the cell phone number as the customer code. It saves only while
 * the company's customer count is below its allowed count. checkCustomerCode is static, so it runs
 * without the page instance or its controls.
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
    public partial class CustomerAdd : BasePageAdmin
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            DateTime nowTime = DateTime.Now;
            Archives.Entity.Customer newEntity = new Archives.Entity.Customer();
            newEntity.CompanyId = CurOperator.CompanyId;
            newEntity.CustomerName = this.CustomerName.Value;
            // The cell phone number also serves as the customer code, which is the value
            // checkCustomerCode looks up.
            newEntity.CustomerCode = this.CellPhone.Value;
            newEntity.CellPhone = this.CellPhone.Value;
            newEntity.TelPhone = this.TelPhone.Value;
            newEntity.IDNumber = this.IDNumber.Value;
            // The dropdown values must be integers, because int.Parse throws otherwise.
            newEntity.IsReceiveSMS = int.Parse(IsReceiveSMS.SelectedValue);
            newEntity.BuildingName = this.BuildingName.Value;
            newEntity.HouseType = this.HouseType.Value;
            double houseArea = 0;
            // An empty or non-numeric area leaves the value at 0.
            double.TryParse(HouseArea.Value, out houseArea);
            newEntity.HouseArea = houseArea;
            newEntity.HouseAddress = this.HouseAddress.Value;
            newEntity.DecorationStyle = this.DecorationStyle.Value;
            // An empty date leaves StartTime unset. A non-empty value that fails to parse gives
            // DateTime.MinValue, because TryParse overwrites the DateTime.Now default on failure.
            if (!string.IsNullOrEmpty(this.StartTime.Value))
            {
                DateTime tmpitem = DateTime.Now;
                DateTime.TryParse(this.StartTime.Value, out tmpitem);
                newEntity.StartTime = tmpitem;
            }
            if (!string.IsNullOrEmpty(this.EndTime.Value))
            {
                DateTime tmpitem = DateTime.Now;
                DateTime.TryParse(this.EndTime.Value, out tmpitem);
                newEntity.EndTime = tmpitem;
            }

            newEntity.ConstructionStatus = int.Parse(ConstructionStatus.SelectedValue);
            newEntity.Remark = this.Remark.Value;
            newEntity.Status = (int)CustomerStatus.Normal;
            newEntity.LastSearchTime = nowTime;
            newEntity.CreateUserId = CurOperator.ID;
            newEntity.CreateTime = nowTime;
            Company com = BizBase<CompanyBLL>.Instance.GetByID(CurOperator.CompanyId);
            //判断是否超过业主数量
            int customerCount = BizBase<CustomerBLL>.Instance.GetCustomerCount(CurOperator.CompanyId);
            // Example: with a CustomerCount of 100 and 99 saved customers the save goes ahead; at
            // 100 it is refused.
            if (customerCount < com.CustomerCount)
            {

                if (BizBase<CustomerBLL>.Instance.Save(newEntity))
                {
                    Common.Util.Globals.Alert(this.Page, "UpdateSucess", "添加成功！", true, "CustomerList.aspx", true);
                }
                else
                {
                    Common.Util.Globals.Alert(this.Page, "UpdateFaile", "添加失败！", false, "", true);
                }
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "UpdateFaile", "业主数量超过当前版本限制，请升级软件版本！", false, "", true);
            }

        }

        /// <summary>
        /// 检查业主编号是否已存在
        /// </summary>
        /// <param name="customerCode">业主编号</param>
        [System.Web.Services.WebMethod]
        public static bool checkCustomerCode(string customerCode)
        {
            // Returns true only when the code is non-empty and the lookup finds a customer with a
            // positive ID. The lookup is given only the code, with no company id.
            bool result = false;
            if (!string.IsNullOrEmpty(customerCode))
            {
                var entity = BizBase<CustomerBLL>.Instance.GetByCustomerCode(customerCode);
                if (entity != null && entity.ID > 0)
                {
                    result = true;
                }
            }
            return result;
        }
    }
}
