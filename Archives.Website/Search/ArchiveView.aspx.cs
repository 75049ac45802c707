/*
 * Shows one archive to the logged-in customer who owns it. LoadData reads the archive by the id
 * query-string value. It keeps the archive in DataEntity only when its CustomerId matches the
 * session customer's ID. Otherwise DataEntity is cleared and a no-permission alert points back to
 * ArchiveList.aspx.
 */
using Common.Data;
using Common.Util;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Archives.BLL;
using Archives.Entity;

namespace Archives.Website.Search
{
    public class ArchiveView : BasePageSearch
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;

        /// <summary>
        /// 当前操作ID
        /// </summary>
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
        protected Archive DataEntity = new Archive();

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
            bool blnSucess = UID > 0;
            if (blnSucess)
            {
                DataEntity = ArchiveBLL.Instance.GetByID(UID);
                // Both tests are needed: a missing record comes back null, and another customer's
                // archive, e.g. CustomerId 7 against CurUser.ID 5, must be refused.
                blnSucess = DataEntity != null && CurUser.ID == DataEntity.CustomerId;
                if (!blnSucess)
                {
                    // Cleared so the markup has no other customer's archive to display.
                    DataEntity = null;
                    Globals.Alert(this.Page, "ParameterError", "您没有操作权限！", true, "ArchiveList.aspx");
                }
            }
            else
                Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "ArchiveList.aspx");
        }

    }
}
