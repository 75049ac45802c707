/*
 * Shows one knowledge-base entry chosen by the id query-string value. On the first request,
 * LoadData fills the protected DataEntity, which the page markup can read. A missing or
 * non-numeric id raises an error alert that points back to KnowledgeList.aspx.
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

namespace Archives.Website.Manage
{
    public class KnowledgeView : BasePageManage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;

        #region 属性
        /// <summary>
        /// 当前操作ID
        /// </summary>
        private int UID
        {
            get
            {
                int id = 0;
                // A missing, empty or non-numeric id leaves id at 0; for example "?id=abc" gives
                // 0, which LoadData treats as invalid.
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    int.TryParse(Request.QueryString["id"], out id);
                }
                return id;
            }
        }
        /// <summary>
        /// Starts as an empty instance and is replaced by the looked-up entity only when the id is
        /// positive.
        /// </summary>
        protected KnowledgeBase DataEntity = new KnowledgeBase();
        #endregion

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
            if (UID > 0)
            {
                DataEntity = KnowledgeBaseBLL.Instance.GetByID(UID);
            }
            else
                Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "KnowledgeList.aspx");
        }
    }
}
