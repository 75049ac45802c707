/*
 * Shows one notice to a signed-in user of the search site, taking the id from the query string.
 * DataEntity keeps the notice only when it belongs to the user's company and has Normal status. In
 * every other case DataEntity is set to null, so the markup must allow for a null DataEntity.
 */
using Archives.BLL;
using Archives.Entity;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Archives.Website.Search
{
    public partial class NoticeView : BasePageSearch
    {
        /// <summary>
        /// Starts as an empty notice, so the markup still has an object on a postback, when
        /// LoadData is skipped.
        /// </summary>
        protected Archives.Entity.Notice DataEntity = new Notice();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                LoadData();
        }

        private int UID
        {
            get
            {
                int id = 0;
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    int.TryParse(Request.QueryString["id"], out id);
                }
                return id;
            }
        }

        private void LoadData()
        {
            if (UID > 0)
            {
                DataEntity = BizBase<NoticeBLL>.Instance.GetByID(UID);
                // 与公告列表一致：只看本公司已发布的公告
                if (DataEntity == null || DataEntity.CompanyId != CurUser.CompanyId || DataEntity.Status != (int)NoticeStatus.Normal)
                {
                    // Setting DataEntity to null means the page keeps no data from a notice that
                    // failed the check.
                    DataEntity = null;
                    Common.Util.Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "NoticeList.aspx", true);
                }
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "NoticeList.aspx", true);
            }
        }
    }
}
