/*
 * Shows one customer, chosen by the id query value, to an operator of the same company, plus two
 * formatting helpers the markup can call. Page_Load fetches the customer on the first request
 * only, and nulls CustomerEntity before alerting when the record is missing or belongs to another
 * company.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Archives.BLL;
using Archives.Entity;

namespace Archives.Website.Admin
{
    public partial class CustomerView : BasePageAdmin
    {
        protected Customer CustomerEntity = new Customer();

        private int UID
        {
            get
            {
                // A missing or non-numeric id leaves sid at 0; for example ?id=abc gives 0.
                int sid = 0;
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    int.TryParse(Request.QueryString["id"], out sid);
                }
                return sid;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CustomerEntity=BizBase<CustomerBLL>.Instance.GetByID(this.UID);
                if (CustomerEntity == null || CurOperator.CompanyId != CustomerEntity.CompanyId)
                {
                    CustomerEntity = null;
                    Common.Util.Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "CustomerList.aspx", true);
                }
            }
        }

        protected string GetDateTimeStr(string str)
        {
            string reStr = string.Empty;
            if (!string.IsNullOrEmpty(str))
            {
                DateTime dtime = DateTime.Now;
                // If parsing fails, TryParse sets dtime to DateTime.MinValue, not Now, so the text
                // becomes 0001-01-01; a null or empty str returns an empty string.
                DateTime.TryParse(str, out dtime);
                reStr=dtime.ToString("yyyy-MM-dd");
            }
            return reStr;
        }

        protected string GetConstructionStatus(int status)
        {
            return BizBase<FormatCom>.Instance.GetConstructionStatus(status);
        }
    }
}
