/*
 * Edits one news item, chosen by the id query value. On the first request LoadData copies its
 * title, content and publish date into the form; on submit the item is read again by the same id,
 * overwritten from the form and saved. Each request gets a fresh page object, so the DataEntity
 * filled during the first load is gone by the postback.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Archives.BLL;
using Archives.Entity;

namespace Archives.Website.Manage
{
    public partial class NewsEdit : BasePageManage
    {
        Archives.Entity.News DataEntity = new Archives.Entity.News();

        /// <summary>
        /// UID is read from the query string on the postback as well, so the form must post back to
        /// a URL that still carries id.
        /// </summary>
        private int UID
        {
            get
            {
                int sid = 0;
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    int.TryParse(Request.QueryString["id"], out sid);
                }
                return sid;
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
            if (this.UID > 0)
            {
                DataEntity = BizBase<NewsBLL>.Instance.GetByID(UID);

                this.NoticeTitle.Value = DataEntity.Title;
                this.content.Value = DataEntity.NewsContent;
                // The date is shown as yyyy-MM-dd, which the submit's TryParse reads back.
                this.PublishDate.Value = DataEntity.PublishDate.ToString("yyyy-MM-dd");
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "NewsList.aspx", true);
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // 每次提交按 id 重新读取，不与其他请求共用
            DataEntity = BizBase<NewsBLL>.Instance.GetByID(UID);
            if (DataEntity == null)
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "NewsList.aspx", true);
                return;
            }
            DataEntity.Title = this.NoticeTitle.Value;
            DataEntity.NewsContent= this.content.Value;
            DateTime sTime = DateTime.Now;
            // An empty or unreadable date falls back to the current time.
            if (!DateTime.TryParse(this.PublishDate.Value, out sTime))
                sTime = DateTime.Now;
            DataEntity.PublishDate = sTime;

            if (BizBase<NewsBLL>.Instance.Save(DataEntity))
            {
                Common.Util.Globals.Alert(this.Page, "UpdateSucess", "操作成功！", true, "NewsList.aspx", true);
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "UpdateFaile", "操作失败！", false, "", true);
            }
        }
    }
}
