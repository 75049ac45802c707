/*
 * Edits one prospective customer chosen by the id query-string value. On the first request,
 * LoadData reads the record and fills the form. On postback, LoadData is skipped so the posted
 * values survive. The submit handler rereads the record by id, overwrites it with the form fields,
 * stamps the current operator and time as updater, and saves it. Creator fields keep their stored
 * values, so only the update stamp changes.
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
    public class TargetCustomerEdit : BasePageManage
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

        #region 属性
        /// <summary>
        /// 当前操作ID
        /// </summary>
        private int UID
        {
            get
            {
                // Missing, empty or non-numeric ids give 0; for example "?id=12x" fails TryParse
                // and yields 0, which LoadData rejects with an alert.
                int id = 0;
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    int.TryParse(Request.QueryString["id"], out id);
                }
                return id;
            }
        }
        /// <summary>
        /// Lives only for the current request, because the page instance is rebuilt each time; the
        /// value LoadData set is gone when the submit handler runs.
        /// </summary>
        private TargetCustomer DataEntity = new TargetCustomer();
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            if (UID > 0)
            {
                DataEntity = TargetCustomerBLL.Instance.GetByID(UID);
                // Text boxes take the stored strings directly, while the drop-downs below take the
                // stored integers as text.
                CustomerName.Value = DataEntity.CustomerName;
                ContactAddress.Value = DataEntity.ContactAddress;
                ContactUserName.Value = DataEntity.ContactUserName;
                CellPhone.Value = DataEntity.CellPhone;
                TelPhone.Value = DataEntity.TelPhone;
                QQ.Value = DataEntity.QQ;
                Email.Value = DataEntity.Email;
                Domain.Value = DataEntity.Domain;
                ProvinceName.Value = DataEntity.ProvinceName;
                CityName.Value = DataEntity.CityName;
                // SelectedValue throws if no list item has that text, so each flag drop-down must
                // list every value the column can hold.
                IsContact.SelectedValue = DataEntity.IsContact.ToString();
                ContactRemark.Value = DataEntity.ContactRemark;
                IsTraded.SelectedValue = DataEntity.IsTraded.ToString();
                IsBuyShowRoom.SelectedValue = DataEntity.IsBuyShowRoom.ToString();
                IsBuyJindu.SelectedValue = DataEntity.IsBuyJindu.ToString();
                IsBuyErp.SelectedValue = DataEntity.IsBuyErp.ToString();
                Remark.Value = DataEntity.Remark;
            }
            else
                Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "TargetCustomerList.aspx");
        }

        /// <summary>
        /// Runs after Page_Load on postback, so the controls already carry the user's edits when
        /// they are copied below.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {

            // 每次提交按 id 重新读取，不与其他请求共用
            DataEntity = TargetCustomerBLL.Instance.GetByID(UID);
            // An id with no stored record stops here, before any control value is read.
            if (DataEntity == null)
            {
                Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "TargetCustomerList.aspx");
                return;
            }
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
            // The flag drop-downs must post integer strings, since int.Parse throws otherwise.
            DataEntity.IsContact = int.Parse(IsContact.SelectedValue);
            DataEntity.ContactRemark = ContactRemark.Value;
            DataEntity.IsTraded = int.Parse(IsTraded.SelectedValue);
            DataEntity.IsBuyShowRoom = int.Parse(IsBuyShowRoom.SelectedValue);
            DataEntity.IsBuyJindu = int.Parse(IsBuyJindu.SelectedValue);
            DataEntity.IsBuyErp = int.Parse(IsBuyErp.SelectedValue);
            DataEntity.Remark = Remark.Value;
            // Only the update stamp is set; CreateUserId and CreateTime keep the values read from
            // storage.
            DataEntity.UpdateUserId = CurOperator.ID;
            DataEntity.UpdateTime = DateTime.Now;

            bool blnSucess = TargetCustomerBLL.Instance.Save(DataEntity);
            // The two alerts differ in key, message and target: the list page on success, and no
            // target on failure.
            if (blnSucess)
                Globals.Alert(this.Page, "UpdateSucess", "操作成功！", true, "TargetCustomerList.aspx");
            else
                Globals.Alert(this.Page, "UpdateFaile", "操作失败！", false, "");
        }
    }
}
