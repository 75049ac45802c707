namespace Archives.Website.Admin
{
    public partial class NoticeAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText NoticeTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea content;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
