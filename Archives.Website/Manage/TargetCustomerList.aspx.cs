/*
 * Lists target customers one page at a time and lets a logged-in manager mark one as contacted
 * through a page method. LoadData sends the pager's index and size in a PagingParam, binds the
 * repeater, then gives the pager the RecordCount read back from param. The pager's PageChanged
 * event calls LoadData again with the new index.
 */
using Archives.BLL;
using Archives.Entity;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Common.Data;

namespace Archives.Website.Manage
{
    public partial class TargetCustomerList : BasePageManage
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
            PagingParam param = new PagingParam();
            param.PageIndex = this.pager.CurrentPageIndex;
            param.PageSize = this.pager.PageSize;
            // A TargetCustomer with no fields set is passed to SearchList.
            TargetCustomer entity = new TargetCustomer();
            this.rpDataItem.DataSource = BizBase<TargetCustomerBLL>.Instance.SearchList(entity, param);
            this.rpDataItem.DataBind();
            this.pager.RecordCount = param.RecordCount;
        }
        protected void pager_PageChanged(object sender, EventArgs e)
        {
            LoadData();
        }
        /// <summary>
        /// 标记为已联系
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static bool UpdateStatus(int id)
        {
            // Returns false for a non-positive id, for no Manage session value, or for an unknown
            // record. Otherwise it sets IsContact to 1 and returns the result of Save; no time is
            // recorded.
            bool result = false;
            // 页面方法不经过 BasePageManage 的登录检查：须已登录后台
            if (id > 0 && HttpContext.Current.Session["Manage"] != null)
            {
                TargetCustomer entity = BizBase<TargetCustomerBLL>.Instance.GetByID(id);
                if (entity == null)
                    return result;
                entity.IsContact = 1;
                result = BizBase<TargetCustomerBLL>.Instance.Save(entity);
            }
            return result;
        }
    }
}
