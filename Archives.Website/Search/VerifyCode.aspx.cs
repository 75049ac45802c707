/*
 * Writes a newly generated verification image as a JPEG and ends the response, so no page markup
 * is sent.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Archives.BLL;
using System.IO;
namespace Archives.Website.Search
{
    public partial class VerifyCode : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Common.Security.VerifyCode vcode = new Common.Security.VerifyCode();
            MemoryStream stream = vcode.MakeImg();
            //输出流
            Response.Clear();
            Response.ContentType = "image/jpeg";
            // ToArray copies the whole stream whatever its position, so the full image is written
            // even if MakeImg leaves the position at the end.
            Response.OutputStream.Write(stream.ToArray(), 0, (int)stream.Length);
            Response.OutputStream.Flush();
            Response.End();
        }
    }
}
