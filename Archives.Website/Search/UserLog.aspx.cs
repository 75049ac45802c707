/*
 * Lists the logged-in customer's own login log entries, one pager page at a time. LoadData filters
 * by the session customer's ID and the Login log type, binds the repeater and returns the total to
 * the pager. It runs on first load and on each page change.
 */
using Common.Data;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Archives.BLL;
using Archives.Entity;
using Wuqi.Webdiyer;

namespace Archives.Website.Search
{
    public class UserLog : BasePageSearch
    {
        protected HtmlForm form1;
        protected Repeater rpDataItem;
        protected AspNetPager pager;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            PagingParam paging = new PagingParam();
            paging.PageIndex = pager.CurrentPageIndex;
            paging.PageSize = pager.PageSize;
            Archives.Entity.UserLog search = new Archives.Entity.UserLog();
            // CurUser is present here because the base pre-load check redirects when it is
            // missing.
            search.UserId = CurUser.ID;
            search.LogType = (int)UserLogType.Login;
            rpDataItem.DataSource = UserLogBLL.Instance.SearchList(search, paging);
            rpDataItem.DataBind();
            // Read only after SearchList has received the paging object, so this line must stay
            // after that call.
            pager.RecordCount = paging.RecordCount;
        }

        #region 分页事件
        protected void pager_PageChanged(object sender, EventArgs e)
        {
            LoadData();
        }
        #endregion


    }
}
