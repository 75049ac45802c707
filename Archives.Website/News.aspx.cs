/*
 * Public news list that needs no login, because it derives from Page directly. LoadData asks
 * NewsBLL for Normal news of type 2, with the current time as the publish-date criterion, one
 * pager page at a time. It stores the result in ListData for the markup to render, and passes the
 * count to the pager.
 */
using Common.Data;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Archives.BLL;
using Archives.Entity;
using Wuqi.Webdiyer;

namespace Archives.Website
{
    public class News : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected AspNetPager pager;

        /// <summary>
        /// Stays null until LoadData runs; it is filled on the first request and on each page
        /// change.
        /// </summary>
        protected List<Archives.Entity.News> ListData = null;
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
            Archives.Entity.News search = new Archives.Entity.News();
            search.Status = (int)NewsStatus.Normal;
            search.NewsType = 2;
            search.PublishDate = DateTime.Now;
            ListData = NewsBLL.Instance.GetNewsList(search, paging);
            // The count is read from the paging object after GetNewsList has received it.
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
