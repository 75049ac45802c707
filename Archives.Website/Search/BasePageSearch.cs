/*
 * Gates customer search pages on a Customer kept in session under the key "Customer", which the
 * logout page clears. OnPreLoad runs the check before a derived page's Load and postback handlers.
 * CurUser then gives those handlers the logged-in customer.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Archives.Entity;

namespace Archives.Website.Search
{
    public class BasePageSearch : Page
    {
        #region Page Event
        protected override void OnPreLoad(EventArgs e)
        {
            base.OnPreLoad(e);
            checkUser();
        }
        #endregion

        #region Property
        /// <summary>
        /// 获取当前登录用户
        /// </summary>
        public Customer CurUser
        {
            get { return Session["Customer"] as Customer; }
            set { Session["Customer"] = value; }
        }
        #endregion

        #region Check Login
        /// <summary>
        /// 检查用户是否登录（获取最新登录信息）
        /// </summary>
        protected void checkUser()
        {
            if (CurUser == null)
            {
                // Ends the response for requests that have no customer session.
                Response.Redirect("/search/");
            }
            else
            {
                CurUser = Session["Customer"] as Customer;
            }
        }
        #endregion

    }
}
