/*
 * Publishes a new knowledge-base entry from the back-office form. btnSubmit_Click copies the title
 * and content, takes the publish date from the form, sets Normal status and the current operator
 * as creator, then saves and alerts success or failure.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Archives.BLL;
using Archives.Entity;

namespace Archives.Website.Manage
{
    public partial class KnowledgeAdd : BasePageManage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            KnowledgeBase DataEntity = new KnowledgeBase();
            DataEntity.Title = this.NoticeTitle.Value;
            DataEntity.NewsContent= this.content.Value;
            DateTime sTime = DateTime.Now;
            // An empty or unreadable publish date falls back to the current time rather than
            // DateTime.MinValue.
            if (!DateTime.TryParse(this.PublishDate.Value, out sTime))
                sTime = DateTime.Now;
            DataEntity.PublishDate = sTime;
            DataEntity.Status = (int)KnoeledgeStatus.Normal;
            DataEntity.CreateUserId = CurOperator.ID;
            DataEntity.CreateTime = DateTime.Now;
            if (BizBase<KnowledgeBaseBLL>.Instance.Save(DataEntity))
            {
                Common.Util.Globals.Alert(this.Page, "UpdateSucess", "发布成功！", true, "KnowledgeList.aspx", true);
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "UpdateFaile", "发布失败！", false, "", true);
            }
        }
    }
}
