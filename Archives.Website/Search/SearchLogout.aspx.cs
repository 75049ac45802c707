/*
 * Logs the customer out by clearing the session key that BasePageSearch checks, then redirects to
 * /search/.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Archives.Website.Search
{
    public class Logout : System.Web.UI.Page
    {
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Derives from Page directly, so no login check runs before the session entry is
            // cleared.
            Session["Customer"] = null;
            Response.Redirect("/search/");
        }
    }
}
