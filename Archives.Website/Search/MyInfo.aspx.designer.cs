namespace Archives.Website.Search
{
    public partial class MyInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
