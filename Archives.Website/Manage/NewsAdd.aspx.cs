/*
 * Creates a news item from the form on submit and stores it through NewsBLL. Type, title, content
 * and publish date come from the controls. Keywords and description are empty, status is Normal,
 * the top and home flags are NO, and the creator is the current management operator.
 */
using Common.Data;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Archives.Entity;
using Archives.BLL;
using Common.Util;

namespace Archives.Website.Manage
{
    public class NewsAdd : BasePageManage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected DropDownList NewsType;
        protected HtmlInputText NoticeTitle;
        protected HtmlTextArea content;
        protected HtmlInputText PublishDate;
        protected Button btnSubmit;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            bool blnSucess = false;
            Archives.Entity.News NewsEntity = new Archives.Entity.News();
            // The drop-down's item values must be integer strings, since int.Parse throws on
            // anything else.
            NewsEntity.NewsType = int.Parse(NewsType.SelectedValue);
            NewsEntity.Title = NoticeTitle.Value;
            NewsEntity.NewsContent = content.Value;
            DateTime publishDate = DateTime.Now;
            // TryParse sets publishDate to DateTime.MinValue when it fails, so the fallback to the
            // current time has to be assigned again here.
            if (!DateTime.TryParse(this.PublishDate.Value, out publishDate))
                publishDate = DateTime.Now;
            NewsEntity.PublishDate = publishDate;
            NewsEntity.Keywords = string.Empty;
            NewsEntity.Description = string.Empty;
            NewsEntity.Status = (int)NewsStatus.Normal;
            NewsEntity.IsTop = (int)YesOrNO.NO;
            NewsEntity.IsHome = (int)YesOrNO.NO;
            NewsEntity.CreateUserId = CurOperator.ID;
            NewsEntity.CreateTime = DateTime.Now;
            blnSucess = NewsBLL.Instance.Save(NewsEntity);
            // On success the alert names NewsList.aspx as its target; on failure the target is
            // empty.
            if (blnSucess)
                Globals.Alert(this.Page, "UpdateSucess", "发布成功！", true, "NewsList.aspx");
            else
                Globals.Alert(this.Page, "UpdateFaile", "发布失败！", false, "");
        }
    }

}
