/*
 * Shows one knowledge entry on the search site, chosen by the id query value. LoadData fetches it
 * on the first request, or alerts and points back to KnowledgeList.aspx when the id is missing or
 * not a positive number.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Archives.Entity;
using Archives.BLL;
using Common.Data;

namespace Archives.Website.Search
{
    public partial class KnowledgeView : BasePageSearch
    {
        protected KnowledgeBase DataEntity = new KnowledgeBase();

        private int UID
        {
            get
            {
                int sid = 0;

                // A non-numeric id leaves sid at 0 after TryParse, which sends LoadData to the
                // alert branch.
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    int.TryParse(Request.QueryString["id"], out sid);
                }
                return sid;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            if (this.UID > 0)
            {
                DataEntity = BizBase<KnowledgeBaseBLL>.Instance.GetByID(UID);
            }
            else
            {
                Common.Util.Globals.Alert(this.Page, "ParameterError", "参数有误！", true, "KnowledgeList.aspx", true);
            }
        }
    }
}
