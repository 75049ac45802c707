/*
 * Adds a prospective customer from the form on submit, and offers a page method that reports
 * whether a customer name already exists. The submit handler copies every field into a new
 * TargetCustomer and stamps the current management operator and the current time as both creator
 * and updater. It then saves the record and alerts with the result. The name check is static and
 * does not pass through OnPreLoad.
 */
using Common.Data;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Archives.Entity;
using Archives.BLL;
using Common.Util;

namespace Archives.Website.Manage
{
    public class TargetCustomerAdd : BasePageManage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected HtmlInputText ProvinceName;
        protected HtmlInputText CityName;
        protected HtmlInputText CustomerName;
        protected HtmlInputText ContactAddress;
        protected HtmlInputText ContactUserName;
        protected HtmlInputText CellPhone;
        protected HtmlInputText TelPhone;
        protected HtmlInputText QQ;
        protected HtmlInputText Email;
        protected HtmlInputText Domain;
        protected DropDownList IsContact;
        protected HtmlTextArea ContactRemark;
        protected DropDownList IsTraded;
        protected DropDownList IsBuyShowRoom;
        protected DropDownList IsBuyJindu;
        protected DropDownList IsBuyErp;
        protected HtmlTextArea Remark;
        protected Button btnSubmit;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            TargetCustomer DataEntity = new TargetCustomer();
            DataEntity.CustomerName = CustomerName.Value;
            DataEntity.ContactAddress = ContactAddress.Value;
            DataEntity.ContactUserName = ContactUserName.Value;
            DataEntity.CellPhone = CellPhone.Value;
            DataEntity.TelPhone = TelPhone.Value;
            DataEntity.QQ = QQ.Value;
            DataEntity.Email = Email.Value;
            DataEntity.Domain = Domain.Value;
            DataEntity.ProvinceName = ProvinceName.Value;
            DataEntity.CityName = CityName.Value;
            // Each flag drop-down must post an integer string, since int.Parse throws on anything
            // else.
            DataEntity.IsContact = int.Parse(IsContact.SelectedValue);
            DataEntity.ContactRemark = ContactRemark.Value;
            DataEntity.IsTraded = int.Parse(IsTraded.SelectedValue);
            DataEntity.IsBuyShowRoom = int.Parse(IsBuyShowRoom.SelectedValue);
            DataEntity.IsBuyJindu = int.Parse(IsBuyJindu.SelectedValue);
            DataEntity.IsBuyErp = int.Parse(IsBuyErp.SelectedValue);
            DataEntity.Remark = Remark.Value;
            // Creator and updater are the same operator. DateTime.Now is read separately for each
            // time, so the two stamps can differ slightly.
            DataEntity.CreateUserId = CurOperator.ID;
            DataEntity.CreateTime = DateTime.Now;
            DataEntity.UpdateUserId = CurOperator.ID;
            DataEntity.UpdateTime = DateTime.Now;

            bool blnSucess = TargetCustomerBLL.Instance.Save(DataEntity);
            if (blnSucess)
                Globals.Alert(this.Page, "UpdateSucess", "添加成功！", true, "TargetCustomerList.aspx");
            else
                Globals.Alert(this.Page, "UpdateFaile", "添加失败！", false, "");
        }



        /// <summary>
        /// Can be called from client script without a postback; session access is not enabled for
        /// it.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static bool checkCustomerName(string customerName)
        {
            bool result = false;

            // A null or empty name returns false without a lookup.
            if (!string.IsNullOrEmpty(customerName))
            {
                TargetCustomer customer = TargetCustomerBLL.Instance.GetByCustomerName(customerName);
                // A returned customer counts only if its ID is positive, so an entity with ID 0 is
                // treated as not found; true means the name is already taken.
                if (customer != null && customer.ID > 0)
                {
                    result = true;
                }
            }
            return result;
        }
    }
}
