namespace Archives.Website.Search
{
    public partial class KnowledgeList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Repeater rpDataItem;
        protected global::Wuqi.Webdiyer.AspNetPager pager;
    }
}
