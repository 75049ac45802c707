/*
 * Code-behind for a read-only archive page. On first load it reads the numeric id from the query
 * string, fetches that archive and exposes it through the protected DataEntity field for the
 * markup. The record is kept only when it belongs to the current operator's company; otherwise
 * DataEntity is set to null and an alert is raised with ArchiveList.aspx as its target.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Archives.Entity;
using Archives.BLL;
using Common.Util;

namespace Archives.Website.Admin
{
    public partial class ArchiveView : BasePageAdmin
    {
        private int UID
        {
            get
            {
                int result = 0;
                // A missing, empty or non-numeric id gives 0, because TryParse sets result to 0 on
                // failure; for example, ?id=abc yields 0 and takes the error branch in LoadData.
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    int.TryParse(Request.QueryString["id"], out result);
                }
                return result;
            }
        }

        protected Archives.Entity.Archive DataEntity = new Archives.Entity.Archive();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            if (UID > 0)
            {
                DataEntity = BizBase<ArchiveBLL>.Instance.GetByID(UID);
                if (DataEntity == null || CurOperator.CompanyId != DataEntity.CompanyId)
                {
                    // Cleared so that a record from another company is not left in DataEntity for
                    // the markup.
                    DataEntity = null;
                    Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "ArchiveList.aspx", true);
                }
            }
            else
            {
                Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "ArchiveList.aspx", true);
            }
        }
    }
}
