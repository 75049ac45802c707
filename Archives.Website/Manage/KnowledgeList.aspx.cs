/*
 * Back-office list, in pages, of knowledge entries in Normal status, with a page method that marks
 * one deleted. LoadData serves both the first request and pager_PageChanged. UpdateStatus sets the
 * entry to Delete status, which removes it from this list's filter on the next load.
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
    public partial class KnowledgeList : BasePageManage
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

              KnowledgeBase search = new KnowledgeBase();
              search.Status = (int)KnoeledgeStatus.Normal;
              this.rpDataItem.DataSource = BizBase<KnowledgeBaseBLL>.Instance.SearchList(search, paging);
            this.rpDataItem.DataBind();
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
                // Returns false for a non-positive id, no Manage session value or an unknown
                // entry; otherwise it returns the result of Save.
                KnowledgeBase entity = BizBase<KnowledgeBaseBLL>.Instance.GetByID(id);
                if (entity == null)
                    return flag;
                entity.Status = (int)KnoeledgeStatus.Delete;
                flag = BizBase<KnowledgeBaseBLL>.Instance.Save(entity);
            }
            return flag;
        }
    }
}
