/*
 * Creates a new company from the back-office form, then its first manager login. Page_Load
 * pre-fills the register date with today and the expiry date one year later on the first request.
 * btnSubmit_Click builds the Company from the inputs and saves it, and only on success calls
 * AddOperator, which creates a manager operator tied to the company's ID that uses the company
 * code as its login account. checkCompanyCode is a separate page method the form can call to see
 * whether a company code is already taken.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Archives.BLL;
using Archives.Entity;

namespace Archives.Website.Manage
{
    public partial class CompanyAdd : BasePageManage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.RegisterTime.Value = DateTime.Now.ToString("yyyy-MM-dd");
                this.ExpiredTime.Value = DateTime.Now.AddYears(1).ToString("yyyy-MM-dd");
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Company CompanyEntity = new Company();
            CompanyEntity.CompanyName = this.CompanyName.Value;
            CompanyEntity.CompanyAddress = this.CompanyAddress.Value;
            CompanyEntity.CompanyCode = this.CompanyCode.Value;
            CompanyEntity.Introduction = this.Introduction.Value;
            CompanyEntity.ContactName = this.ContactName.Value;
            CompanyEntity.CellPhone = this.CellPhone.Value;
            CompanyEntity.TelPhone = this.TelPhone.Value;
            CompanyEntity.Status = (int)CompanyStatus.Open;
            // int.Parse and float.Parse throw FormatException on empty or non-numeric text, so
            // every numeric field here must hold a number; if one does not, nothing is saved.
            CompanyEntity.SoftwareVersion= int.Parse(this.SoftwareVersion.SelectedValue);
            CompanyEntity.TotalAmount = float.Parse(this.TotalAmount.Value);
            DateTime registerTime = DateTime.Now;
            DateTime expiredTime = DateTime.Now;
            // An unreadable register date falls back to now, but an unreadable expiry date is left
            // as DateTime.MinValue, because TryParse overwrites expiredTime on failure.
            if (!DateTime.TryParse(this.RegisterTime.Value, out registerTime))
                registerTime = DateTime.Now;
            DateTime.TryParse(this.ExpiredTime.Value, out expiredTime);
            CompanyEntity.RegisterTime=registerTime;
            CompanyEntity.ExpiredTime= expiredTime;
            CompanyEntity.Domain = this.Domain.Value;
            CompanyEntity.IsOpenSMS = int.Parse(this.IsOpenSMS.SelectedValue);
            CompanyEntity.SMSCount = int.Parse(this.SMSCount.Value);
            CompanyEntity.AllowUserCount = int.Parse(this.AllowUserCount.Value);
            CompanyEntity.CustomerCount = int.Parse(this.CustomerCount.Value);
            CompanyEntity.ArchiveCount = int.Parse(this.ArchiveCount.Value);
            CompanyEntity.NetSpaceCount = int.Parse(this.NetSpaceCount.Value);
            CompanyEntity.ServiceCardCount = int.Parse(this.ServiceCardCount.Value);
            CompanyEntity.CreateUserId = CurOperator.ID;
            CompanyEntity.CreateTime = DateTime.Now;

            // The operator is added only after the company Save returns true; if AddOperator then
            // fails, the company stays saved and AddOperator shows the failure alert itself.
            if (BizBase<CompanyBLL>.Instance.Save(CompanyEntity))
            {
                if (AddOperator(CompanyEntity))
                    Common.Util.Globals.Alert(this.Page, "UpdateSucess", "添加成功！", true, "CompanyList.aspx", true);
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "UpdateFaile", "添加失败！", false, "", true);
            }
        }

        private bool AddOperator(Company CompanyEntity)
        {
            Operator OperatorEntity = new Operator();
            // CompanyId comes from CompanyEntity.ID as it stands after Save, so the link depends
            // on Save having set it.
            OperatorEntity.CompanyId = CompanyEntity.ID;
            OperatorEntity.UserName = CompanyEntity.ContactName;
            OperatorEntity.LoginAccount = CompanyEntity.CompanyCode;
            // The password is trimmed and a fixed prefix is put before it ahead of MD5Encrypt, so
            // a login check must hash the same prefix plus the trimmed input to match.
            OperatorEntity.LoginPassword = Common.Util.Globals.MD5Encrypt("shigongjindu" + this.LoginPassword.Value.Trim());
            // IsManager = 1 is the value OperatorList.aspx checks before showing the operator
            // list.
            OperatorEntity.IsManager = 1;
            OperatorEntity.TelPhone = CompanyEntity.CellPhone;
            OperatorEntity.Position = string.Empty;
            OperatorEntity.Status = (int)OperatorStatus.Normal;
            OperatorEntity.CreateUserId = 1;
            OperatorEntity.CreateTime = DateTime.Now;

            if (!BizBase<OperatorBLL>.Instance.Save(OperatorEntity))
            {
                Common.Util.Globals.Alert(this.Page, "UpdateFaile", "添加失败！", false, "", true);
                return false;
            }
            return true;
        }

        [System.Web.Services.WebMethod]
        public static bool checkCompanyCode(string companyCode)
        {
            bool flag = false;

            if (!string.IsNullOrEmpty(companyCode))
            {
                Company entity= BizBase<CompanyBLL>.Instance.GetByCompanyCode(companyCode);
                // Returns true when a company with this code exists (found with ID > 0), and false
                // for an empty code or no match.
                if (entity != null && entity.ID > 0)
                {
                    flag = true;
                }
            }

            return flag;
        }
    }
}
