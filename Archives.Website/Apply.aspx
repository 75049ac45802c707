<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Apply.aspx.cs" Inherits="Archives.Website.Apply" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>申请试用</title></head>
<body>
<form id="form1" runat="server">
<p><a href="/">首页</a></p>
<h1>申请试用</h1>
<p>公司名称 <input type="text" id="CompanyName" runat="server" /></p>
<p>公司地址 <input type="text" id="CompanyAddress" runat="server" /></p>
<p>联系人 <input type="text" id="ContactUser" runat="server" /></p>
<p>手机 <input type="text" id="CellPhone" runat="server" /></p>
<p>电话 <input type="text" id="TelPhone" runat="server" /></p>
<p>QQ <input type="text" id="QQ" runat="server" /></p>
<p>邮箱 <input type="text" id="Email" runat="server" /></p>
<p>版本 <asp:DropDownList ID="OrderType" runat="server">
  <asp:ListItem Value="1">免费版</asp:ListItem>
  <asp:ListItem Value="2">标准版</asp:ListItem>
  <asp:ListItem Value="3">旗舰版</asp:ListItem>
</asp:DropDownList></p>
<p>留言 <textarea id="Remark" runat="server"></textarea></p>
<asp:Button ID="btnSubmit" runat="server" Text="提交申请" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
