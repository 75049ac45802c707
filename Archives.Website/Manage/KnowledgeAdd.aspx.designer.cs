namespace Archives.Website.Manage
{
    public partial class KnowledgeAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText NoticeTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea content;
        protected global::System.Web.UI.HtmlControls.HtmlInputText PublishDate;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
