/*
 * Lists, in pages, the operators of the current operator's company, but only to a manager; anyone
 * else gets a permission alert and nothing is bound. LoadData serves both the first request and
 * the pager event, passing the pager's position to SearchList and copying the total back.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Archives.Entity;
using Archives.BLL;
using Common.Data;

namespace Archives.Website.Admin
{
    public partial class OperatorList : BasePageAdmin
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // IsManager must equal exactly 1; any other value takes the alert branch, on postbacks
            // too.
            if (CurOperator.IsManager == 1)
            {
                if (!IsPostBack)
                {
                    LoadData();
                }
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "Index.aspx", true);
            }
        }

        private List<Operator> LoadData()
        {
            List<Operator> ListData = null;

            PagingParam paging = new PagingParam();
            paging.PageIndex = this.pager.CurrentPageIndex;
            paging.PageSize = this.pager.PageSize;

            Operator Search = new Operator();
            // Results are limited to the manager's own CompanyId.
            Search.CompanyId = CurOperator.CompanyId;
            Search.Status = -1;
            ListData = BizBase<OperatorBLL>.Instance.SearchList(Search, paging);
            this.rpDataItem.DataSource = ListData;
            this.rpDataItem.DataBind();
            this.pager.RecordCount = paging.RecordCount;

            return ListData;
        }

        protected void pager_PageChanged(object sender, EventArgs e)
        {
            LoadData();
        }
    }
}
