/*
 * Lists the current operator's own login entries, one page at a time: UserId is the operator's ID
 * and LogType is 2, the type the admin login page writes. LoadData copies the pager's index and
 * size into a PagingParam, binds the query result to the repeater and hands the total back to the
 * pager. The page-changed handler reruns it for the new index.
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

namespace Archives.Website.Admin
{
    public partial class UserLog : BasePageAdmin
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private List<Archives.Entity.UserLog> LoadData()
        {
            List<Archives.Entity.UserLog> models = null;

            PagingParam paging = new PagingParam();
            paging.PageIndex = this.pager.CurrentPageIndex;
            paging.PageSize = this.pager.PageSize;

            Archives.Entity.UserLog query = new Archives.Entity.UserLog();
            query.UserId = CurOperator.ID;
            query.LogType = 2;
            models = BizBase<Archives.BLL.UserLogBLL>.Instance.SearchList(query, paging);
            this.rpDataItem.DataSource = models;
            this.rpDataItem.DataBind();
            this.pager.RecordCount = paging.RecordCount;

            return models;
        }

        protected void pager_PageChanged(object sender, EventArgs e)
        {
            LoadData();
        }
    }
}
