/*
 * Lists the customers of the logged-in operator's company that have Normal status, one pager page
 * at a time. It also offers a session-enabled page method that sets one customer's status to zero.
 * LoadData builds the paging and filter objects from the pager, binds the repeater and copies the
 * total back into the pager; it runs on first load and on each page change.
 */
using Common.Data;
using System;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Archives.BLL;
using Archives.Entity;
using Wuqi.Webdiyer;

namespace Archives.Website.Admin
{
    public class CustomerList : BasePageAdmin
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
            // The paging object carries the requested page into SearchList, and its RecordCount is
            // read afterwards to size the pager.
            paging.PageIndex = pager.CurrentPageIndex;
            paging.PageSize = pager.PageSize;
            Customer search = new Customer();
            // CurOperator is present here because the base pre-load check redirected otherwise;
            // its CompanyId limits the list to that company.
            search.CompanyId = CurOperator.CompanyId;
            search.Status = (int)CustomerStatus.Normal;
            rpDataItem.DataSource = CustomerBLL.Instance.SearchList(search, paging);
            rpDataItem.DataBind();
            pager.RecordCount = paging.RecordCount;
        }

        #region 分页事件
        protected void pager_PageChanged(object sender, EventArgs e)
        {
            LoadData();
        }
        #endregion


        /// <summary>
        /// 修改客户状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public static bool UpdateStatus(int id)
        {
            bool blnSucess = false;

            // 页面方法不经过 BasePageAdmin 的登录检查：只删本公司登录操作员的业主
            Operator curOperator = HttpContext.Current.Session["Operator"] as Operator;
            // An id of zero or below, or a request with no logged-in operator, returns false
            // without touching storage.
            if (id > 0 && curOperator != null)
            {
                Customer item = CustomerBLL.Instance.GetByID(id);
                if (item == null || item.CompanyId != curOperator.CompanyId)
                    return blnSucess;
                // The row is kept with Status 0 rather than removed, and Save's result becomes the
                // method's return value.
                item.Status = 0;
                blnSucess = CustomerBLL.Instance.Save(item);
            }
            return blnSucess;
        }
    }
}
