/*
 * Edits one order application chosen by the id query-string value. On the first request, LoadData
 * reads the record and copies its fields into the form. On submit, the record is read again by id
 * and overwritten with the form values. The current operator's user name and the current time are
 * added as handler and handle time, and the record is saved. Each request gets a new page
 * instance, so DataEntity is not relied on between requests.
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
    public class OrderEdit : BasePageManage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected HtmlInputText CompanyName;
        protected HtmlInputText CompanyAddress;
        protected HtmlInputText ContactUser;
        protected HtmlInputText CellPhone;
        protected HtmlInputText TelPhone;
        protected HtmlInputText QQ;
        protected HtmlInputText Email;
        protected DropDownList OrderType;
        protected HtmlTextArea Remark;
        protected DropDownList IsBest;
        protected DropDownList IsHandle;
        protected HtmlInputText HandleResult;
        protected HtmlTextArea HandleRemark;
        protected Button btnSubmit;

        #region 属性
        /// <summary>
        /// 当前操作ID
        /// </summary>
        private int UID
        {
            get
            {
                // Yields 0 for a missing, empty or non-numeric id, for example "?id=" or "?id=x1";
                // LoadData treats that as invalid.
                int id = 0;
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    int.TryParse(Request.QueryString["id"], out id);
                }
                return id;
            }
        }
        /// <summary>
        /// Holds the record for the current request only; the submit handler reloads it instead of
        /// using what LoadData set on an earlier request.
        /// </summary>
        private OrderApply DataEntity = new OrderApply();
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
                DataEntity = OrderApplyBLL.Instance.GetByID(UID);
                CompanyName.Value = DataEntity.CompanyName;
                CompanyAddress.Value = DataEntity.CompanyAddress;
                ContactUser.Value = DataEntity.ContactUser;
                CellPhone.Value = DataEntity.CellPhone;
                TelPhone.Value = DataEntity.TelPhone;
                QQ.Value = DataEntity.QQ;
                Email.Value = DataEntity.Email;
                // Setting SelectedValue to text that matches no list item throws, so each
                // drop-down must contain every stored integer as an item value.
                OrderType.SelectedValue = DataEntity.OrderType.ToString();
                Remark.Value = DataEntity.Message;
                IsBest.SelectedValue = DataEntity.IsBest.ToString();
                IsHandle.SelectedValue = DataEntity.IsHandle.ToString();
                HandleResult.Value = DataEntity.HandleResult;
                HandleRemark.Value = DataEntity.HandleRemark;
            }
            else
                Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "OrderList.aspx");
        }

        /// <summary>
        /// On postback, Page_Load skips LoadData, so the controls still hold the posted values that
        /// are copied below.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // 每次提交按 id 重新读取，不与其他请求共用
            DataEntity = OrderApplyBLL.Instance.GetByID(UID);
            // Stops before any field is written when the lookup returns nothing.
            if (DataEntity == null)
            {
                Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "OrderList.aspx");
                return;
            }
            DataEntity.CompanyName = CompanyName.Value;
            DataEntity.CompanyAddress = CompanyAddress.Value;
            DataEntity.ContactUser = ContactUser.Value;
            DataEntity.TelPhone = TelPhone.Value;
            DataEntity.CellPhone = CellPhone.Value;
            DataEntity.QQ = QQ.Value;
            DataEntity.Email = Email.Value;
            // The three drop-downs must post integer strings, since int.Parse throws otherwise.
            DataEntity.OrderType = int.Parse(OrderType.SelectedValue);
            DataEntity.Message = Remark.Value;
            DataEntity.IsBest = int.Parse(IsBest.SelectedValue);
            DataEntity.IsHandle = int.Parse(IsHandle.SelectedValue);
            // The handler name and handle time are stamped on every save, whatever IsHandle is set
            // to.
            DataEntity.HandleUser = CurOperator.UserName;
            DataEntity.HandleResult = HandleResult.Value;
            DataEntity.HandleTime = DateTime.Now;
            DataEntity.HandleRemark = HandleRemark.Value;

            bool blnSucess = OrderApplyBLL.Instance.Save(DataEntity);
            if (blnSucess)
                Globals.Alert(this.Page, "UpdateSucess", "操作成功！", true, "OrderList.aspx");
            else
                Globals.Alert(this.Page, "UpdateFaile", "操作失败！", false, "");
        }
    }
}
