namespace Archives.Website.Admin
{
    public partial class OperatorAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText UserName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText TelPhone;
        protected global::System.Web.UI.HtmlControls.HtmlInputText Position;
        protected global::System.Web.UI.WebControls.DropDownList OperatorStatus;
        protected global::System.Web.UI.WebControls.Label CompanyCode;
        protected global::System.Web.UI.HtmlControls.HtmlInputText LoginUserAccount;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword LoginPassword;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
