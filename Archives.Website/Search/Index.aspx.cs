/*
 * Customer home page that binds two short lists on first load. One holds the first three
 * non-deleted archives of the logged-in customer within their company; the other holds the first
 * three Normal notices of that company. Both loaders ask for a fixed page 1 of size 3 with no
 * pager, and each binds its own repeater.
 */
using Common.Data;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Archives.BLL;
using Archives.Entity;

namespace Archives.Website.Search
{
    public class Index : BasePageSearch
    {
        protected HtmlForm form1;
        protected Repeater rpDataItem;
        protected Repeater rpDataNotice;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadArchiveData();
                LoadNoticeData();
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadArchiveData()
        {
            PagingParam paging = new PagingParam();
            paging.PageIndex = 1;
            paging.PageSize = 3;
            Archive search = new Archive();
            search.CompanyId = CurUser.CompanyId;
            // Filtering by both company and customer limits the list to this customer's own
            // archives.
            search.CustomerId = CurUser.ID;
            search.IsDelete = (int)YesOrNO.NO;
            rpDataItem.DataSource = ArchiveBLL.Instance.SearchList(search, paging);
            rpDataItem.DataBind();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadNoticeData()
        {
            PagingParam paging = new PagingParam();
            paging.PageIndex = 1;
            // The fixed size of 3 caps the list, and the record count in the paging object is not
            // read here.
            paging.PageSize = 3;
            Notice search = new Notice();
            search.CompanyId = CurUser.CompanyId;
            search.Status = (int)NoticeStatus.Normal;
            rpDataNotice.DataSource = NoticeBLL.Instance.SearchList(search, paging);
            rpDataNotice.DataBind();
        }
    }
}
