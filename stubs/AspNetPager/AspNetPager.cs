// 替身：AspNetPager 分页控件（NuGet 不提供），只含各页面用到的成员：
// CurrentPageIndex（从 1 开始）、PageSize、RecordCount 与 PageChanged 事件。
// 输出页码链接，点击后回发，设置 CurrentPageIndex 并触发 PageChanged。
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    public class AspNetPager : WebControl, IPostBackEventHandler
    {
        public event EventHandler PageChanged;

        public int CurrentPageIndex
        {
            get { return ViewState["CurrentPageIndex"] == null ? 1 : (int)ViewState["CurrentPageIndex"]; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int PageSize
        {
            get { return ViewState["PageSize"] == null ? 10 : (int)ViewState["PageSize"]; }
            set { ViewState["PageSize"] = value; }
        }

        public int RecordCount
        {
            get { return ViewState["RecordCount"] == null ? 0 : (int)ViewState["RecordCount"]; }
            set { ViewState["RecordCount"] = value; }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            int index;
            if (int.TryParse(eventArgument, out index) && index > 0)
            {
                CurrentPageIndex = index;
                if (PageChanged != null)
                {
                    PageChanged(this, EventArgs.Empty);
                }
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // This stub renders a record total followed by a link for every page, however many
            // there are. The real AspNetPager shows at most NumericButtonCount page numbers, plus
            // first, previous, next and last buttons.
            int pageCount = PageSize > 0 ? (RecordCount + PageSize - 1) / PageSize : 1;
            writer.Write("共 " + RecordCount + " 条 ");
            for (int i = 1; i <= pageCount; i++)
            {
                if (i == CurrentPageIndex)
                {
                    writer.Write("<span>" + i + "</span> ");
                }
                else
                {
                    writer.Write("<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()) + "\">" + i + "</a> ");
                }
            }
        }
    }
}
