/*
 * Read-only company page for the manage area. On first load it fetches the company whose ID is the
 * id query value into DataEntity. Two helpers serve the markup: one formats date strings as
 * yyyy-MM-dd, the other turns an order type into a version name through FormatCom.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Data;
using Common.Util;
using Archives.BLL;
using Archives.Entity;

namespace Archives.Website.Manage
{
    public partial class CompanyView : BasePageManage
    {
        private int UID
        {
            get
            {
                int result = 0;
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    int.TryParse(Request.QueryString["id"], out result);
                }
                return result;
            }
        }
        protected Archives.Entity.Company DataEntity = new Archives.Entity.Company();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // UID is 0 for a missing or non-numeric id, and that 0 is passed to GetByID as it
                // is.
                DataEntity = BizBase<CompanyBLL>.Instance.GetByID(UID);
            }
        }

        protected string GetDateTimeStr(string str)
        {
            string result = string.Empty;
            // Empty input gives an empty string. Unparseable text gives formatted
            // DateTime.MinValue, since TryParse overwrites the Now default; any other input is cut
            // to year-month-day.
            if(!string.IsNullOrEmpty(str))
            {
                DateTime time = DateTime.Now;
                DateTime.TryParse(str, out time);
                result = time.ToString("yyyy-MM-dd");
            }
            return result;
        }

        protected string GetSoftwareVersion(string orderType)
        {
            return BizBase<FormatCom>.Instance.GetSoftwareVersion(orderType);
        }
    }
}
