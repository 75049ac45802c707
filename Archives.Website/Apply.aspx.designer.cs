namespace Archives.Website
{
    public partial class Apply
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText CompanyName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText CompanyAddress;
        protected global::System.Web.UI.HtmlControls.HtmlInputText ContactUser;
        protected global::System.Web.UI.HtmlControls.HtmlInputText CellPhone;
        protected global::System.Web.UI.HtmlControls.HtmlInputText TelPhone;
        protected global::System.Web.UI.HtmlControls.HtmlInputText QQ;
        protected global::System.Web.UI.HtmlControls.HtmlInputText Email;
        protected global::System.Web.UI.WebControls.DropDownList OrderType;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea Remark;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
