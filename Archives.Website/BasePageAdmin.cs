/*
 * Base for admin pages: it requires an operator with login status before any page load code runs.
 * After loading, it emits pending client messages, checks the page against the operator's menu
 * permissions and checks a serial code held in the cache or in configuration. Derived pages rely
 * on CurOperator having been filled in OnLoad.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Util;
using Archives.Entity;
using Archives.BLL;

namespace Archives.Website
{
    public class BasePageAdmin : Page
    {
        /// <summary>
        /// 当前登录的客户的对象
        /// </summary>
        protected Operator CurOperator = new Operator();
        protected override void OnLoad(EventArgs e)
        {
            // Skipping base.OnLoad means the Load event, and so a derived Page_Load, is not raised
            // when there is no login status.
            if ((CurOperator = CheckAdminLoginStatus()) == null)
            {
                Response.Redirect("/login.aspx");
                return;
            }
            base.OnLoad(e);
        }
        protected override void OnLoadComplete(EventArgs e)
        {
            Page.RegisterClientScriptBlock("MsgBox", Globals.ClientMsg);
            Page.RegisterClientScriptBlock("ConfirmMsgBox", Globals.ClientConfirmMsg);
            // Both messages are emptied once registered, so each is emitted a single time.
            Globals.ClientMsg = string.Empty;
            Globals.ClientConfirmMsg = string.Empty;

            string path = HttpContext.Current.Request.FilePath;
            // Keeps only the lowercased file name, so /Admin/ChangePassword.aspx becomes
            // changepassword.aspx.
            path = path.Substring(path.LastIndexOf("/") + 1).ToLower();
            // Returning here also skips the serial check and base.OnLoadComplete for the index
            // page.
            if (path == "index.aspx") return;
            OperatorMenu menuItem = Common.Globals.DefaultOperatorMenu.Find(p => p.HtmlPath.Trim().ToLower().EndsWith(path.Trim()));
            // A page with no matching menu entry gets no permission check.
            if (menuItem != null)
            {
                if (!WebUtility.IsOperationValid(CurOperator.ID, menuItem.ID))
                {
                    Globals.Alert(this.Page, "MenuNoAuthorize", "您没有访问此页面的权限！", true, "/Admin/Index.aspx", true);
                }
            }
            string spvCode = Common.Cache.CacheHelper.GetSpvCode();
            // The code is read from configuration only when the cache has none, and is then
            // cached.
            if (string.IsNullOrEmpty(spvCode))
            {
                spvCode = BizBase<ConfigurationBLL>.Instance.GetConfigValue("SPVCode");
                Common.Cache.CacheHelper.SaveSpvCode(spvCode);
            }
            if (Common.Util.Globals.Decrypt(spvCode) == "Password")
            {
                Globals.Alert(this.Page, "PassWordERROR", "无效的水印序列号！系统将退出！", true, "/Login.aspx", true);
            }      
            base.OnLoadComplete(e);
        }
    }
}
