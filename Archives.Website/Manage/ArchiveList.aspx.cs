/*
 * Back-office list, in pages, of archives not marked deleted across every company, since the
 * search sets no company, with a soft-delete page method. Page_Load and pager_PageChanged both
 * rebind through LoadData. UpdateStatus only needs the Manage session entry and does not compare
 * companies.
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
    public partial class ArchiveList : BasePageManage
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

            Archive search = new Archive();
            search.IsDelete = (int)ArchiveStatus.No;
            this.rpDataItem.DataSource = BizBase<ArchiveBLL>.Instance.SearchList(search, paging);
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
                // archive; a found archive is set to IsDelete = Yes and saved, and Save's result
                // is returned.
                Archive entity = BizBase<ArchiveBLL>.Instance.GetByID(id);
                if (entity == null)
                    return flag;
                entity.IsDelete = (int)ArchiveStatus.Yes;
                flag = BizBase<ArchiveBLL>.Instance.Save(entity);
            }
            return flag;
        }
    }
}
