/*
 * Pages through the operators of the current operator's company. LoadData builds a PagingParam
 * from the pager, queries with the company id and Status -1, binds the repeater and hands the
 * total back to the pager. The page-changed handler reruns it for the new index.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Data;
using Common.Util;
using Archives.BLL;
using Archives.Entity;

namespace Archives.Website.Manage
{
    public partial class OperatorList : BasePageManage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }
        private List<Archives.Entity.Operator> LoadData()
        {
            List<Archives.Entity.Operator> models = null;

            PagingParam paging = new PagingParam();
            paging.PageIndex = this.pager.CurrentPageIndex;
            paging.PageSize = this.pager.PageSize;

            Archives.Entity.Operator query = new Archives.Entity.Operator();
            query.CompanyId = CurOperator.CompanyId;
            query.Status = -1;
            models = BizBase<Archives.BLL.OperatorBLL>.Instance.SearchList(query, paging);
            this.rpDataItem.DataSource = models;
            this.rpDataItem.DataBind();
            // RecordCount is read back from the same PagingParam after SearchList, so the pager
            // gets the total for the whole query, not just this page.
            this.pager.RecordCount = paging.RecordCount;

            return models;
        }

        protected void pager_PageChanged(object sender, EventArgs e)
        {
            LoadData();
        }
    }
}
