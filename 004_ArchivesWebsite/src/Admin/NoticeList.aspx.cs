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

            PagingParam pager = new PagingParam();
            pager.PageIndex = this.pager.CurrentPageIndex;
            pager.PageSize = this.pager.PageSize;

             Notice Search = new Notice();
             Search.CompanyId = CurOperator.CompanyId;
            Search.Status= (int)NoticeStatus.Normal ;
            ListData = BizBase<NoticeBLL>.Instance.SearchList(Search, pager);
            this.rpDataItem.DataSource = ListData;
            this.rpDataItem.DataBind();
            this.pager.RecordCount = pager.RecordCount;

            return ListData;
        }

        protected void pager_PageChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        [System.Web.Services.WebMethod]
        public static bool UpdateStatus(int id)
        {
            bool flag = false;
            if (id > 0)
            {
                Notice entity= BizBase<NoticeBLL>.Instance.GetByID(id);
                entity.Status = (int)NoticeStatus.Delete;
                flag= BizBase<NoticeBLL>.Instance.Save(entity);
            }
            return flag;
        }
    }
}
