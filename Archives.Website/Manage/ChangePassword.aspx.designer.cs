namespace Archives.Website.Manage
{
    public partial class ChangePassword
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText LoginPassword;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
