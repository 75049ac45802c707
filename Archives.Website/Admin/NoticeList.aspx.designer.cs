namespace Archives.Website.Admin
{
    public partial class NoticeList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Repeater rpDataItem;
        protected global::Wuqi.Webdiyer.AspNetPager pager;
    }
}
