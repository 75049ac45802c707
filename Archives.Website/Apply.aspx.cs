/*
 * Public order-application form. The submit handler copies the inputs into an OrderApply record
 * with fixed SoftType, OrderChannel, IsBest and IsHandle values and saves it. Only after a
 * successful save is a text message built from the company, contact, phone and software version,
 * URL-encoded and sent through SMSBLL to a fixed number, before the success alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Archives.BLL;
using Archives.Entity;
using Common.Util;

namespace Archives.Website
{
    public partial class Apply : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
         
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            OrderApply applyEntity = new OrderApply();
            applyEntity.CompanyName = this.CompanyName.Value;
            applyEntity.CompanyAddress = this.CompanyAddress.Value;
            applyEntity.ContactUser = this.ContactUser.Value;
            applyEntity.TelPhone = this.TelPhone.Value;
            applyEntity.CellPhone = this.CellPhone.Value;
            applyEntity.QQ = this.QQ.Value;
            applyEntity.Email = this.Email.Value;
            applyEntity.SoftType = 1;
            // int.Parse throws if the selected OrderType value is not an integer.
            applyEntity.OrderType = int.Parse(this.OrderType.SelectedValue);
            applyEntity.OrderChannel = 1;
            applyEntity.Message = this.Remark.Value;
            applyEntity.IsBest = 0;
            applyEntity.IsHandle = 0;
            applyEntity.CreateTime = DateTime.Now;
            bool isSave = BizBase<OrderApplyBLL>.Instance.Save(applyEntity);
            if (isSave)
            {
                //发短信
                string sendMessage = "您好！有新客户，请及时跟进处理！客户名称：{0}，联系人：{1}，手机：{2}，申请订购施工进度{3}！【solvibex】";
                sendMessage = string.Format(sendMessage, applyEntity.CompanyName, applyEntity.ContactUser, applyEntity.CellPhone, BizBase<FormatCom>.Instance.GetSoftwareVersion(applyEntity.OrderType.ToString()));
                // Encoded with GB2312 rather than UTF-8, so each Chinese character becomes %XX
                // escapes of its GB2312 bytes, and a space becomes +.
                string content = HttpUtility.UrlEncode(sendMessage, System.Text.Encoding.GetEncoding("gb2312"));
                BizBase<SMSBLL>.Instance.SendSms("13800000000", content);
                Globals.Alert(this.Page, "UpdateSucess", "恭喜您，申请成功！我们会尽快跟您联系！", true, "apply.html", true);
            }
            else
            {
                Globals.Alert(this.Page, "UpdateFaile", "提交失败！", false, "", true);
            }
        }
    }
}
