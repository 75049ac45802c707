namespace Archives.Website.Admin
{
    public partial class CustomerAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText CustomerName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText CellPhone;
        protected global::System.Web.UI.HtmlControls.HtmlInputText TelPhone;
        protected global::System.Web.UI.HtmlControls.HtmlInputText IDNumber;
        protected global::System.Web.UI.HtmlControls.HtmlInputText BuildingName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText HouseAddress;
        protected global::System.Web.UI.HtmlControls.HtmlInputText HouseType;
        protected global::System.Web.UI.HtmlControls.HtmlInputText HouseArea;
        protected global::System.Web.UI.HtmlControls.HtmlInputText DecorationStyle;
        protected global::System.Web.UI.HtmlControls.HtmlInputText StartTime;
        protected global::System.Web.UI.HtmlControls.HtmlInputText EndTime;
        protected global::System.Web.UI.WebControls.DropDownList ConstructionStatus;
        protected global::System.Web.UI.WebControls.DropDownList IsReceiveSMS;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea Remark;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
