/*
 * Page_Load has only an empty first-load branch, so the page shows just its markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Archives.Website.Manage
{
    public partial class Index : BasePageManage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
            }
        }
    }
}
