namespace Archives.Website.Search
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtCustomerNo;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtVerifyCode;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
