/*
 * Ends an admin login: every request to this page clears Session["Operator"] and redirects to
 * /admin/.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Archives.BLL;
using Archives.Entity;
using Common.Util;

namespace Archives.Website.Admin
{
    public partial class Logout :  System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Session["Operator"] = null;
            Response.Redirect("/admin/");
        }
    }
}
