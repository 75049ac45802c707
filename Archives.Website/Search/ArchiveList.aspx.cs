/*
 * Shows the signed-in customer's archives one page at a time, filtered by their company, their own
 * ID and ArchiveStatus.No for IsDelete. The pager's index and size go into a PagingParam for
 * ArchiveBLL.SearchList, and the record count left there is handed back to the pager. Changing
 * page reruns the same query.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Data;
using Common.Util;
using Archives.BLL;
using Archives.Entity;

namespace Archives.Website.Search
{
    public partial class ArchiveList : BasePageSearch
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

            Archive query = new Archive();
            query.CompanyId = CurUser.CompanyId;
            query.CustomerId = CurUser.ID;
            query.IsDelete = (int)ArchiveStatus.No;
            this.rpDataItem.DataSource = BizBase<ArchiveBLL>.Instance.SearchList(query, paging);
            this.rpDataItem.DataBind();
            this.pager.RecordCount = paging.RecordCount;
        }

        protected void pager_PageChanged(object sender, EventArgs e)
        {
            LoadData();
        }

    }
}
