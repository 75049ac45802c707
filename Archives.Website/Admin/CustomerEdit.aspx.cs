/*
 * Edit form for one customer record, selected by the id query-string value. On first load LoadData
 * fills the inputs from the stored record. On submit, btnSubmit_Click re-reads the record by the
 * same id, repeats the company-ownership check, copies every input back onto it and saves through
 * CustomerBLL. Both paths refuse a record whose CompanyId differs from the logged-in operator's.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Data;
using Common.Util;
using Archives.BLL;
using Archives.Entity;

namespace Archives.Website.Admin
{
    public partial class CustomerEdit : BasePageAdmin
    {
        private int UID
        {
            get
            {
                // The result is 0 when id is absent, empty or not an integer, since TryParse sets
                // result to 0 on failure; both handlers treat 0 as no record.
                int result = 0;
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    int.TryParse(Request.QueryString["id"], out result);
                }
                return result;
            }
        }

        /// <summary>
        /// Holds the record loaded for display. Fields are not carried across requests, which is
        /// why the submit handler fetches the record again.
        /// </summary>
        Archives.Entity.Customer DataEntity = new Archives.Entity.Customer();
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
                DataEntity = BizBase<CustomerBLL>.Instance.GetByID(UID);
                // A missing record and a record from another company take the same branch, and the
                // return keeps the form from being filled.
                if (DataEntity == null || CurOperator.CompanyId != DataEntity.CompanyId)
                {
                    Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "CustomerList.aspx", true);
                    return;
                }
                this.CustomerName.Value = DataEntity.CustomerName;
                this.CellPhone.Value = DataEntity.CellPhone;
                this.TelPhone.Value = DataEntity.TelPhone;
                this.IDNumber.Value = DataEntity.IDNumber;
                this.IsReceiveSMS.SelectedValue = DataEntity.IsReceiveSMS.ToString();
                this.BuildingName.Value = DataEntity.BuildingName;
                this.HouseType.Value = DataEntity.HouseType;
                this.HouseArea.Value = DataEntity.HouseArea.ToString();
                this.HouseAddress.Value = DataEntity.HouseAddress;
                this.DecorationStyle.Value = DataEntity.DecorationStyle; 
                // Dates are shown as yyyy-MM-dd, so any time part is dropped. The value is
                // round-tripped through its string form, and a failed parse would leave
                // DateTime.MinValue in time, not the Now assigned first.
                if (DataEntity.StartTime.HasValue)
                {
                    DateTime time = DateTime.Now;
                    DateTime.TryParse(DataEntity.StartTime.ToString(), out time);
                    StartTime.Value = time.ToString("yyyy-MM-dd");
                }
                if (DataEntity.EndTime.HasValue)
                {
                    DateTime time = DateTime.Now;
                    DateTime.TryParse(DataEntity.EndTime.ToString(), out time);
                    EndTime.Value = time.ToString("yyyy-MM-dd");
                }
                this.ConstructionStatus.SelectedValue = DataEntity.ConstructionStatus.ToString();
                this.Remark.Value = DataEntity.Remark;
            }
            else
            {
                Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "CustomerList.aspx", true);
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // The record is looked up by id instead of reusing DataEntity, because DataEntity is
            // not kept between requests. With UID 0 no lookup happens and entity is null.
            Archives.Entity.Customer entity = UID > 0 ? BizBase<CustomerBLL>.Instance.GetByID(UID) : null;
            // Same ownership check as LoadData, repeated because a postback can carry any id in
            // its URL.
            if (entity == null || CurOperator.CompanyId != entity.CompanyId)
            {
                Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "CustomerList.aspx", true);
                return;
            }
            entity.CustomerName = this.CustomerName.Value;
            // CustomerCode is overwritten with the cell phone input on every save, so the two are
            // equal after an edit.
            entity.CustomerCode = this.CellPhone.Value;
            entity.CellPhone = this.CellPhone.Value;
            entity.TelPhone = this.TelPhone.Value;
            entity.IDNumber = this.IDNumber.Value;
            // int.Parse throws if the selected value is not an integer, so the drop-down items
            // need numeric values.
            entity.IsReceiveSMS = int.Parse(this.IsReceiveSMS.SelectedValue);
            entity.BuildingName = this.BuildingName.Value;
            entity.HouseType = this.HouseType.Value;
            double houseArea = 0;
            // Empty or unparseable area text becomes 0; for example, "85.5" gives 85.5 and "abc"
            // gives 0.
            double.TryParse(this.HouseArea.Value, out houseArea);
            entity.HouseArea = houseArea;
            entity.HouseAddress = this.HouseAddress.Value;
            entity.DecorationStyle = this.DecorationStyle.Value;          
            DateTime startTime = DateTime.Now;
            DateTime endTime = DateTime.Now;
            // On a failed parse the out value becomes DateTime.MinValue, not the Now set above.
            // Only an empty box is turned into null below.
            DateTime.TryParse(this.StartTime.Value, out startTime);
            DateTime.TryParse(this.EndTime.Value, out endTime);
            // An empty box clears the stored date to null instead of storing a default value.
            entity.StartTime = string.IsNullOrEmpty(this.StartTime.Value) ? (DateTime?)null : startTime;
            entity.EndTime = string.IsNullOrEmpty(this.EndTime.Value) ? (DateTime?)null : endTime;
            entity.ConstructionStatus = int.Parse(this.ConstructionStatus.SelectedValue);
            entity.Remark = this.Remark.Value;
            // The boolean from Save picks the alert. The failure alert passes no target page, so
            // the user stays on the form.
            bool isSave = BizBase<CustomerBLL>.Instance.Save(entity);
            if(isSave)
            {
                Globals.Alert(this.Page, "UpdateSucess", "编辑成功！", true, "CustomerList.aspx", true);
            }
            else
            {
                Globals.Alert(this.Page, "UpdateFaile", "编辑失败！", false, "", true);
            }
        }
    }
}
