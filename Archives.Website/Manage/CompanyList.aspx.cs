/*
 * Lists every company in the back office, in pages. LoadData passes an empty Company as the filter
 * plus the pager's position to SearchList, binds the repeater and copies the total back to the
 * pager. GetSoftwareVersion is a helper the markup can call to turn a stored value into text
 * through FormatCom.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Archives.BLL;
using Archives.Entity;
using Common.Data;

namespace Archives.Website.Manage
{
    public partial class CompanyList : BasePageManage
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

            Company Search = new Company();
            List<Company> ListData= BizBase<CompanyBLL>.Instance.SearchList(Search, paging);
            this.rpDataItem.DataSource = ListData;
            this.rpDataItem.DataBind();
            this.pager.RecordCount = paging.RecordCount;
        }

        protected void pager_PageChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        protected string GetSoftwareVersion(string orderType)
        {
            return BizBase<FormatCom>.Instance.GetSoftwareVersion(orderType);
        }
    }
}
