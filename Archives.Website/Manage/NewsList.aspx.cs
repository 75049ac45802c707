/*
 * Back-office list, in pages, of news items in Normal status, with a page method that sets one
 * item to Delete status. LoadData serves the first request and pager_PageChanged alike.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Archives.BLL;
using Archives.Entity;
using Common.Data;

namespace Archives.Website.Manage
{
    public partial class NewsList : BasePageManage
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

              Archives.Entity.News search = new Archives.Entity.News();
              search.Status = (int)NewsStatus.Normal;
              search.NewsType = -1;
              this.rpDataItem.DataSource = BizBase<NewsBLL>.Instance.SearchList(search, paging);
            this.rpDataItem.DataBind();
            // RecordCount is read after SearchList, so the pager's total comes from that same
            // call.
            this.pager.RecordCount = paging.RecordCount;
        }

        protected void pager_PageChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        [System.Web.Services.WebMethod(EnableSession = true)]
        public static bool UpdateStatus(int id)
        {
            bool flag = false;
            // 页面方法不经过 BasePageManage 的登录检查：须已登录后台
            if (id > 0 && HttpContext.Current.Session["Manage"] != null)
            {
                // Returns false for a non-positive id, a missing Manage session value or an
                // unknown item; otherwise it returns the result of Save. EnableSession is needed
                // for a static page method to see Session at all.
                Archives.Entity.News entity = BizBase<NewsBLL>.Instance.GetByID(id);
                if (entity == null)
                    return flag;
                entity.Status = (int)NewsStatus.Delete;
                flag = BizBase<NewsBLL>.Instance.Save(entity);
            }
            return flag;
        }
    }
}
