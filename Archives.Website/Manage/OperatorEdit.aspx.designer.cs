namespace Archives.Website.Manage
{
    public partial class OperatorEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText UserName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText TelPhone;
        protected global::System.Web.UI.HtmlControls.HtmlInputText Position;
        protected global::System.Web.UI.WebControls.DropDownList OperatorStatus;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
