/*
 * Home page code-behind. On first load it asks NewsBLL for the home news list with the argument 4
 * and exposes it as NewsList for the markup; on postbacks NewsList stays null.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Archives.BLL;
using Archives.Entity;
using Common.Util;

namespace Archives.Website
{
    public partial class Default : System.Web.UI.Page
    {
        protected List<Archives.Entity.News> NewsList = null;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {               
                NewsList = BizBase<NewsBLL>.Instance.GetHomeNewsList(4);
            }
        }
    }
}
