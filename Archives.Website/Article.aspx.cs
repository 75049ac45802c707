/*
 * Shows one news article, chosen by the id query value, on a public page, with fields the markup
 * reads. LoadData fetches the article through the cached lookup and, when found, adds a
 * description meta tag to the page head built from the title and a fixed blurb. An id that finds
 * nothing sends the visitor to the site root.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Archives.BLL;
using Archives.Entity;

namespace Archives.Website
{
    public partial class Article : System.Web.UI.Page
    {
        /// <summary>
        /// 文章详情
        /// </summary>
        protected Archives.Entity.News EntityData = new Archives.Entity.News();
        /// <summary>
        /// 栏目文章列表
        /// </summary>
        protected List<Archives.Entity.News> ClassNews = null;
        /// <summary>
        /// 随机文章列表
        /// </summary>
        protected List<Archives.Entity.News> RandomNews = null;

        private int UID
        {
            get
            {
                int sid = 0;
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
            // A missing or non-numeric id gives 0; then nothing is loaded, EntityData stays an
            // empty News and no redirect happens.
            if (this.UID > 0)
            {
                Archives.Entity.News entity= BizBase<NewsBLL>.Instance.GetCacheByID(this.UID);
                if (entity != null && entity.ID > 0)
                {
                    this.EntityData = entity;
                    HtmlMeta keyMeta = new HtmlMeta();
                    keyMeta.Name = "description";
                    keyMeta.Content = string.Format("{0},{1}", 
                        this.EntityData.Title,
                        "装修施工进度查询系统,是示例软件公司为装饰公司研发的装修施工进度在线电子监理平台。让业主快捷查询装修施工档案、随时随地掌握施工进度，为装饰公司提供装修业主资料、施工档案等管理软件平台！");
                    this.Page.Header.Controls.Add(keyMeta);
                }
                else
                {
                    // Redirect also ends the response, so nothing after it runs for this request.
                    Response.Redirect("/");
                }
            }
        }
    }
}
