<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Archives.Website.Search.Default" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>业主查询登录</title></head>
<body>
<script src="/js/pagemethod.js"></script>
<form id="form1" runat="server">
<h1>业主查询登录</h1>
<p>业主编码 <input type="text" id="txtCustomerNo" runat="server" /></p>
<p>验证码 <input type="text" id="txtVerifyCode" runat="server" /> <img src="VerifyCode.aspx" alt="验证码" title="看不清？点击换一张" onclick="this.src='VerifyCode.aspx?' + Math.random()" /></p>
<asp:Button ID="btnSubmit" runat="server" Text="查询" OnClick="btnSubmit_Click" OnClientClick="return checkVerifyCode();" />
<script>
function checkVerifyCode() {
    var code = document.getElementById('txtVerifyCode').value;
    if (!pageMethod('Default.aspx/CheckVerifyCode', { code: code })) {
        alert("验证码错误！");
        return false;
    }
    return true;
}
</script>
</form>
</body>
</html>
