namespace Archives.Website.Admin
{
    public partial class ArchiveAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList ProgressType;
        protected global::System.Web.UI.WebControls.Label CustomerName;
        protected global::System.Web.UI.WebControls.Label BuildingName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText ArchiveTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea content;
        protected global::System.Web.UI.WebControls.DropDownList IsSendSMS;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
