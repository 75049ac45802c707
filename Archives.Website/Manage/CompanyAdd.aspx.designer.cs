namespace Archives.Website.Manage
{
    public partial class CompanyAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText CompanyName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText CompanyCode;
        protected global::System.Web.UI.HtmlControls.HtmlInputText CompanyAddress;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea Introduction;
        protected global::System.Web.UI.HtmlControls.HtmlInputText ContactName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText CellPhone;
        protected global::System.Web.UI.HtmlControls.HtmlInputText TelPhone;
        protected global::System.Web.UI.WebControls.DropDownList SoftwareVersion;
        protected global::System.Web.UI.HtmlControls.HtmlInputText TotalAmount;
        protected global::System.Web.UI.HtmlControls.HtmlInputText RegisterTime;
        protected global::System.Web.UI.HtmlControls.HtmlInputText ExpiredTime;
        protected global::System.Web.UI.HtmlControls.HtmlInputText Domain;
        protected global::System.Web.UI.WebControls.DropDownList IsOpenSMS;
        protected global::System.Web.UI.HtmlControls.HtmlInputText SMSCount;
        protected global::System.Web.UI.HtmlControls.HtmlInputText AllowUserCount;
        protected global::System.Web.UI.HtmlControls.HtmlInputText CustomerCount;
        protected global::System.Web.UI.HtmlControls.HtmlInputText ArchiveCount;
        protected global::System.Web.UI.HtmlControls.HtmlInputText NetSpaceCount;
        protected global::System.Web.UI.HtmlControls.HtmlInputText ServiceCardCount;
        protected global::System.Web.UI.HtmlControls.HtmlInputText LoginPassword;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
