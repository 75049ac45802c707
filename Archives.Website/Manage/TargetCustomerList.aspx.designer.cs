namespace Archives.Website.Manage
{
    public partial class TargetCustomerList
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Repeater rpDataItem;
        protected global::Wuqi.Webdiyer.AspNetPager pager;
    }
}
