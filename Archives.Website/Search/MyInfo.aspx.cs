/*
 * Shows the current customer's own record on the search site. Page_Load loads it by CurUser.ID
 * from the base page, and the markup can format dates and construction status through the two
 * helpers.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Archives.Entity;
using Archives.BLL;
using Common.Data;

namespace Archives.Website.Search
{
    public partial class MyInfo : BasePageSearch
    {
        protected Customer CustomerEntity = new Customer();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CustomerEntity=BizBase<CustomerBLL>.Instance.GetByID(CurUser.ID);
            }
        }

        protected string GetDateTimeStr(string str)
        {
            string reStr = string.Empty;
            if (!string.IsNullOrEmpty(str))
            {
                DateTime dtime = DateTime.Now;
                // On a parse failure dtime becomes DateTime.MinValue, which gives 0001-01-01.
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
