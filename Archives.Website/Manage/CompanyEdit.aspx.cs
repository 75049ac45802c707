/*
 * Edits every setting of one company, named by the id query value, including its version, price,
 * dates, domain, message switch and the limits that other pages check. On first load LoadData
 * copies the stored values into the form and shows dates as yyyy-MM-dd. The submit handler reloads
 * the company by id, overwrites each field from the form and saves. Numeric fields are read with
 * int.Parse or float.Parse.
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
    public partial class CompanyEdit : BasePageManage
    {
        /// <summary>
        /// Holds the company for the current request only.
        /// </summary>
        private Company DataEntity = new Company();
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
            if (UID > 0)
            {
                DataEntity = BizBase<CompanyBLL>.Instance.GetByID(UID);
                this.CompanyName.Value = DataEntity.CompanyName;
                this.CompanyAddress.Value = DataEntity.CompanyAddress;
                this.CompanyCode.Value = DataEntity.CompanyCode;
                this.Introduction.Value = DataEntity.Introduction;
                this.ContactName.Value = DataEntity.ContactName;
                this.CellPhone.Value = DataEntity.CellPhone;
                this.TelPhone.Value = DataEntity.TelPhone;
                // The stored value must match an item in the dropdown, or setting SelectedValue
                // throws.
                this.SoftwareVersion.SelectedValue = DataEntity.SoftwareVersion.ToString();
                this.TotalAmount.Value = DataEntity.TotalAmount.ToString();
                // Dates are shown as yyyy-MM-dd so that DateTime.TryParse in the submit handler
                // can read them back.
                this.RegisterTime.Value = DataEntity.RegisterTime.ToString("yyyy-MM-dd");
                this.ExpiredTime.Value = DataEntity.ExpiredTime.ToString("yyyy-MM-dd");
                this.Domain.Value = DataEntity.Domain;
                this.IsOpenSMS.SelectedValue = DataEntity.IsOpenSMS.ToString();
                this.SMSCount.Value = DataEntity.SMSCount.ToString();
                this.AllowUserCount.Value = DataEntity.AllowUserCount.ToString();
                this.CustomerCount.Value = DataEntity.CustomerCount.ToString();
                // These are the limits that other pages compare against: ArchiveAdd checks
                // ArchiveCount and SMSCount, and CustomerAdd checks CustomerCount.
                this.ArchiveCount.Value = DataEntity.ArchiveCount.ToString();
                this.NetSpaceCount.Value = DataEntity.NetSpaceCount.ToString();
                this.ServiceCardCount.Value = DataEntity.ServiceCardCount.ToString();
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "CompanyList.aspx", true);
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // 每次提交按 id 重新读取，不与其他请求共用
            DataEntity = BizBase<CompanyBLL>.Instance.GetByID(UID);
            // A missing or zero id, or an id that matches no company, ends here with the parameter
            // alert.
            if (DataEntity == null)
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "CompanyList.aspx", true);
                return;
            }
            DataEntity.CompanyName = this.CompanyName.Value;
            DataEntity.CompanyAddress = this.CompanyAddress.Value;
            DataEntity.CompanyCode = this.CompanyCode.Value;
            DataEntity.Introduction = this.Introduction.Value;
            DataEntity.ContactName = this.ContactName.Value;
            DataEntity.CellPhone = this.CellPhone.Value;
            DataEntity.TelPhone = this.TelPhone.Value;
            DataEntity.SoftwareVersion = int.Parse(SoftwareVersion.SelectedValue);
            // float.Parse and the int.Parse calls below throw on empty or non-numeric input, so
            // every numeric box must hold a number.
            DataEntity.TotalAmount = float.Parse(this.TotalAmount.Value);
            DateTime registerTime = DateTime.Now;
            DateTime expiredTime = DateTime.Now;
            // An unreadable register date falls back to the current time.
            if (!DateTime.TryParse(this.RegisterTime.Value, out registerTime))
                registerTime = DateTime.Now;
            // An unreadable expiry date is left as DateTime.MinValue, because TryParse overwrites
            // the DateTime.Now default on failure; unlike the register date, it has no fallback.
            DateTime.TryParse(this.ExpiredTime.Value, out expiredTime);
            DataEntity.RegisterTime = registerTime;
            DataEntity.ExpiredTime = expiredTime;

            DataEntity.Domain = this.Domain.Value;
            DataEntity.IsOpenSMS = int.Parse(IsOpenSMS.SelectedValue);
            // SMSUseCount is not changed here. For example, raising SMSCount from 100 to 200 with
            // 100 used makes 100 more messages available in ArchiveAdd.
            DataEntity.SMSCount = int.Parse(this.SMSCount.Value);
            DataEntity.AllowUserCount = int.Parse(this.AllowUserCount.Value);
            DataEntity.CustomerCount = int.Parse(this.CustomerCount.Value);
            DataEntity.ArchiveCount = int.Parse(this.ArchiveCount.Value);
            DataEntity.NetSpaceCount = int.Parse(this.NetSpaceCount.Value);
            DataEntity.ServiceCardCount = int.Parse(this.ServiceCardCount.Value);

            if (BizBase<CompanyBLL>.Instance.Save(DataEntity))
            {
                Common.Util.Globals.Alert(this.Page, "UpdateSucess", "编辑成功！", true, "CompanyList.aspx", true);
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "UpdateFaile", "编辑失败！", false, "", true);
            }
        }
    }
}
