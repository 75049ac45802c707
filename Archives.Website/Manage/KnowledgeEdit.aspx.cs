/*
 * Edits one knowledge base article, named by the id query value: its title, content and publish
 * date. On first load LoadData fills the form and shows the date as yyyy-MM-dd. The submit handler
 * reloads the article by id, writes the form values back to it and saves.
 */
using Archives.BLL;
using Archives.Entity;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Archives.Website.Manage
{
    public partial class KnowledgeEdit : BasePageManage
    {
        /// <summary>
        /// Holds the article for the current request only.
        /// </summary>
        private KnowledgeBase DataEntity = new KnowledgeBase();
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
                DataEntity = BizBase<KnowledgeBaseBLL>.Instance.GetByID(UID);
                this.NoticeTitle.Value = DataEntity.Title;
                this.content.Value = DataEntity.NewsContent;
                this.PublishDate.Value = DataEntity.PublishDate.ToString("yyyy-MM-dd");
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "KnowledgeList.aspx", true);
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // 每次提交按 id 重新读取，不与其他请求共用
            DataEntity = BizBase<KnowledgeBaseBLL>.Instance.GetByID(UID);
            // A missing or zero id, or an id that matches no article, ends here with the parameter
            // alert.
            if (DataEntity == null)
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "KnowledgeList.aspx", true);
                return;
            }
            DataEntity.Title = this.NoticeTitle.Value;
            DataEntity.NewsContent = this.content.Value;
            DateTime postDate = DateTime.Now;
            // An empty or unreadable date falls back to the current time instead of the
            // DateTime.MinValue that TryParse leaves on failure.
            if (!DateTime.TryParse(this.PublishDate.Value, out postDate))
                postDate = DateTime.Now;
            DataEntity.PublishDate = postDate;
            if (BizBase<KnowledgeBaseBLL>.Instance.Save(DataEntity))
            {
                Common.Util.Globals.Alert(this.Page, "UpdateSucess", "操作成功！", true, "KnowledgeList.aspx", true);
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "UpdateFaile", "操作失败！", false, "", true);
            }
        }
    }
}
