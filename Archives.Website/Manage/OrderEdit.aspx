<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OrderEdit.aspx.cs" Inherits="Archives.Website.Manage.OrderEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>处理订单</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>处理订单</h1>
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
<p>留言 <textarea id="Remark" runat="server" rows="6" cols="60"></textarea></p>
<p>重点客户 <asp:DropDownList ID="IsBest" runat="server">
  <asp:ListItem Value="1">是</asp:ListItem>
  <asp:ListItem Value="0">否</asp:ListItem>
</asp:DropDownList></p>
<p>已处理 <asp:DropDownList ID="IsHandle" runat="server">
  <asp:ListItem Value="1">是</asp:ListItem>
  <asp:ListItem Value="0">否</asp:ListItem>
</asp:DropDownList></p>
<p>处理结果 <input type="text" id="HandleResult" runat="server" /></p>
<p>处理备注 <textarea id="HandleRemark" runat="server" rows="6" cols="60"></textarea></p>
<asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
