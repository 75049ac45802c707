/*
 * Gates admin pages on a logged-in operator kept in session under the key "Operator". Derived
 * pages inherit the check through OnPreLoad, which runs before their Page_Load and postback event
 * handlers. They then read the operator through CurOperator.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Archives.Entity;

namespace Archives.Website.Admin
{
    public class BasePageAdmin : Page
    {
        #region Page Event
        protected override void OnPreLoad(EventArgs e)
        {
            base.OnPreLoad(e);
            // Runs after the base pre-load, so the check happens before any Load or control event
            // of a derived page.
            checkUser();
        }
        #endregion

        #region Property
        /// <summary>
        /// 获取当前登录用户
        /// </summary>
        public Operator CurOperator
        {
            get { return Session["Operator"] as Operator; }
            set { Session["Operator"] = value; }
        }
        #endregion

        #region Check Login
        /// <summary>
        /// 检查用户是否登录（获取最新登录信息）
        /// </summary>
        protected void checkUser()
        {
            if (CurOperator == null)
            {
                // Response.Redirect with only a URL ends the current response, so a request
                // without an operator never reaches the derived page's handlers.
                Response.Redirect("/admin/");
            }
            else
            {
                CurOperator = Session["Operator"] as Operator;
            }
        }
        #endregion

    }
}
