/*
 * Admin page with no logic of its own; it inherits the operator login check from BasePageAdmin.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Archives.Website.Admin
{
    public class Support : BasePageAdmin
    {
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
