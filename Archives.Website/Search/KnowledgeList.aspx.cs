/*
 * Lists, in pages, the Normal-status knowledge entries on the search site. LoadData puts the
 * current time in PublishDate as part of the filter, along with the status, and serves both the
 * first request and pager_PageChanged.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Archives.Entity;
using Archives.BLL;
using Common.Data;

namespace Archives.Website.Search
{
    public partial class KnowledgeList : BasePageSearch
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
            search.PublishDate = DateTime.Now;
            search.Status= (int)KnoeledgeStatus.Normal;

            this.rpDataItem.DataSource = BizBase<KnowledgeBaseBLL>.Instance.SearchList(search, paging);
            this.rpDataItem.DataBind();
            // The pager total is taken from paging after SearchList, so it matches the same
            // filter.
            this.pager.RecordCount = paging.RecordCount;
        }

        protected void pager_PageChanged(object sender, EventArgs e)
        {
            LoadData();
        }
    }
}
