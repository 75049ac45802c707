/*
 * Shows, in pages, the log entries of type Command whose UserId is the current back-office
 * operator's ID; LoadData builds that filter and serves both the first request and
 * pager_PageChanged.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Archives.Entity;
using Archives.BLL;
using Common.Data;

namespace Archives.Website.Manage
{
    public partial class UserLog : BasePageManage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            PagingParam paging = new PagingParam();
            paging.PageIndex = this.pager.CurrentPageIndex;
            paging.PageSize = this.pager.PageSize;

            Archives.Entity.UserLog Search = new Archives.Entity.UserLog();
            // Only the signed-in operator's own entries are listed, not those of other users.
            Search.UserId = CurOperator.ID;
            Search.LogType = (int)UserLogType.Command;
            this.rpDataItem.DataSource = BizBase<UserLogBLL>.Instance.SearchList(Search, paging);
            this.rpDataItem.DataBind();
            this.pager.RecordCount = paging.RecordCount;
        }

        protected void pager_PageChanged(object sender, EventArgs e)
        {
            LoadData();
        }
    }
}
