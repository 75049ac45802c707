/*
 * Shows one customer in the back office, chosen by the id query value and loaded on the first
 * request only, with the same date and status formatting helpers as the admin view but no company
 * check.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Archives.BLL;
using Archives.Entity;

namespace Archives.Website.Manage
{
    public partial class CustomerView : BasePageManage
    {
        protected Customer CustomerEntity = new Customer();

        private int UID
        {
            get
            {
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
            }
        }

        protected string GetDateTimeStr(string str)
        {
            string reStr = string.Empty;
            if (!string.IsNullOrEmpty(str))
            {
                DateTime dtime = DateTime.Now;
                // On a parse failure dtime becomes DateTime.MinValue, so the result is 0001-01-01;
                // null or empty input gives an empty string.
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
