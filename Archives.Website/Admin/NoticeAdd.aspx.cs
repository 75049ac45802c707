/*
 * Creates a notice for the logged-in operator's company from the title and content inputs. It
 * records the operator and the current time as creator, and the save result picks between a
 * success alert targeting NoticeList.aspx and a failure alert that stays on the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Data;
using Common.Util;
using Archives.BLL;
using Archives.Entity;

namespace Archives.Website.Admin
{
    public partial class NoticeAdd : BasePageAdmin
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            DateTime nowTime = DateTime.Now;
            Notice entity = new Notice();
            entity.CompanyId = CurOperator.CompanyId;
            entity.Title = this.NoticeTitle.Value;
            entity.NewsContent = this.content.Value;
            // A new notice always starts as Normal; no input on this form sets its status.
            entity.Status = (int)NoticeStatus.Normal;
            entity.CreateUserId = CurOperator.ID;
            entity.CreateTime = nowTime;
            bool isSave = BizBase<NoticeBLL>.Instance.Save(entity);
            if(isSave)
            {
                Globals.Alert(this.Page, "UpdateSucess", "发布成功！", true, "NoticeList.aspx", true);
            }
            else
            {
                Globals.Alert(this.Page, "UpdateFaile", "发布失败！", false, "", true);
            }
        }
    }
}
