/*
 * Builds the admin start page for the current operator's company. On first load it fetches the
 * company record and the counts of archives, customers and operators, each keyed by
 * CurOperator.CompanyId, into protected fields the markup can read. The base class fills
 * CurOperator before Page_Load runs and skips its menu permission check for this page.
 */
using System;
using System.Web;

using System.Web.UI;
using System.Web.UI.HtmlControls;
using Common.Util;
using Archives.Entity;
using Archives.BLL;

namespace Archives.Website.Admin
{
    /// <summary>
    /// Admin_index 的摘要说明
    /// </summary>
    public class Index : BasePageAdmin
    {
        protected HtmlForm form1;

        /// <summary>
        /// 数据实体
        /// </summary>
        protected Company DataEntity = new Company();

        /// <summary>
        /// 当前档案记录总数
        /// </summary>
        protected int CurArchiveCount = 0;

        /// <summary>
        /// 当前客户记录总数
        /// </summary>
        protected int CurCustomerCount = 0;

        /// <summary>
        /// 当前公司操作员记录总数
        /// </summary>
        protected int CurOperatorCount = 0;

        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Postbacks skip these lookups, so on such requests the fields keep their initial
                // values: an empty Company and zero counts.
                this.DataEntity = BizBase<CompanyBLL>.Instance.GetByID(CurOperator.CompanyId);
                this.CurArchiveCount = BizBase<ArchiveBLL>.Instance.GetArchiveCount(CurOperator.CompanyId);
                this.CurCustomerCount = BizBase<CustomerBLL>.Instance.GetCustomerCount(CurOperator.CompanyId);
                this.CurOperatorCount = BizBase<OperatorBLL>.Instance.GetOperatorCount(CurOperator.CompanyId);
            }
        }

        /// <summary>
        /// 软件版本
        /// </summary>
        protected string GetSoftwareVersion(string  orderType)
        {
            // The order type is passed through unchanged, and the result is whatever FormatCom
            // returns.
            return BizBase<FormatCom>.Instance.GetSoftwareVersion(orderType);
        }
    }
}
