/*
 * Ends a back-office session by clearing the Manage entry that the manage page methods check, then
 * returns to /manage/.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Archives.Website.Manage
{
    public partial class Logout : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Session["Manage"] = null;
            Response.Redirect("/manage/");
        }
    }
}
