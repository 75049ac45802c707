/*
 * Lists customers with Normal status from every company, one pager page at a time; unlike the
 * admin list, it sets no CompanyId filter. LoadData runs on first load and on each page change,
 * binds the repeater and copies the total back to the pager.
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


namespace Archives.Website.Manage
{
    public class CustomerList : BasePageManage
    {
        protected HtmlHead Head1;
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
            Customer search = new Customer();
            search.Status = (int)CustomerStatus.Normal;
            rpDataItem.DataSource = CustomerBLL.Instance.SearchList(search, paging);
            rpDataItem.DataBind();
            // RecordCount is read from the paging object only after SearchList has received it,
            // and it lets the pager work out its page count.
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
