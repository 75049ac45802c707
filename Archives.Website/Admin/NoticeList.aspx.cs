/*
 * Lists, in pages, the current company's notices in Normal status and lets the page mark one
 * deleted through a static page method. Page_Load binds on the first request and pager_PageChanged
 * rebinds for other pages, both through LoadData, which fills the repeater and the pager total.
 * UpdateStatus has no page instance, so it takes the operator straight from session.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Archives.BLL;
using Archives.Entity;
using Common.Data;

namespace Archives.Website.Admin
{
    public partial class NoticeList : BasePageAdmin
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private List<Notice> LoadData()
        {
            List<Notice> ListData = null;

            PagingParam paging = new PagingParam();
            paging.PageIndex = this.pager.CurrentPageIndex;
            paging.PageSize = this.pager.PageSize;

             Notice Search = new Notice();
             Search.CompanyId = CurOperator.CompanyId;
            // Only Normal notices are listed; UpdateStatus moves a notice to Delete, which drops
            // it from this filter on the next load.
            Search.Status= (int)NoticeStatus.Normal ;
            ListData = BizBase<NoticeBLL>.Instance.SearchList(Search, paging);
            this.rpDataItem.DataSource = ListData;
            this.rpDataItem.DataBind();
            this.pager.RecordCount = paging.RecordCount;

            return ListData;
        }

        protected void pager_PageChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        [System.Web.Services.WebMethod(EnableSession = true)]
        public static bool UpdateStatus(int id)
        {
            bool flag = false;
            // 页面方法不经过 BasePageAdmin 的登录检查：只删本公司登录操作员的公告
            Operator curOperator = HttpContext.Current.Session["Operator"] as Operator;
            // Returns false for a non-positive id, no operator in session, an unknown notice or
            // one from another company; otherwise the result is whatever Save reports.
            if (id > 0 && curOperator != null)
            {
                Notice entity= BizBase<NoticeBLL>.Instance.GetByID(id);
                if (entity == null || entity.CompanyId != curOperator.CompanyId)
                    return flag;
                entity.Status = (int)NoticeStatus.Delete;
                flag= BizBase<NoticeBLL>.Instance.Save(entity);
            }
            return flag;
        }
    }
}
