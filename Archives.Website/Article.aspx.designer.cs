namespace Archives.Website
{
    public partial class Article
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
