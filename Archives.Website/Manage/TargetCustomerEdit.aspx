<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TargetCustomerEdit.aspx.cs" Inherits="Archives.Website.Manage.TargetCustomerEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>编辑目标客户</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>编辑目标客户</h1>
<p>省份 <input type="text" id="ProvinceName" runat="server" /></p>
<p>城市 <input type="text" id="CityName" runat="server" /></p>
<p>客户名称 <input type="text" id="CustomerName" runat="server" /></p>
<p>地址 <input type="text" id="ContactAddress" runat="server" /></p>
<p>联系人 <input type="text" id="ContactUserName" runat="server" /></p>
<p>手机 <input type="text" id="CellPhone" runat="server" /></p>
<p>电话 <input type="text" id="TelPhone" runat="server" /></p>
<p>QQ <input type="text" id="QQ" runat="server" /></p>
<p>邮箱 <input type="text" id="Email" runat="server" /></p>
<p>域名 <input type="text" id="Domain" runat="server" /></p>
<p>已联系 <asp:DropDownList ID="IsContact" runat="server">
  <asp:ListItem Value="1">是</asp:ListItem>
  <asp:ListItem Value="0">否</asp:ListItem>
</asp:DropDownList></p>
<p>联系记录 <textarea id="ContactRemark" runat="server" rows="6" cols="60"></textarea></p>
<p>已成交 <asp:DropDownList ID="IsTraded" runat="server">
  <asp:ListItem Value="1">是</asp:ListItem>
  <asp:ListItem Value="0">否</asp:ListItem>
</asp:DropDownList></p>
<p>购买展厅 <asp:DropDownList ID="IsBuyShowRoom" runat="server">
  <asp:ListItem Value="1">是</asp:ListItem>
  <asp:ListItem Value="0">否</asp:ListItem>
</asp:DropDownList></p>
<p>购买进度 <asp:DropDownList ID="IsBuyJindu" runat="server">
  <asp:ListItem Value="1">是</asp:ListItem>
  <asp:ListItem Value="0">否</asp:ListItem>
</asp:DropDownList></p>
<p>购买ERP <asp:DropDownList ID="IsBuyErp" runat="server">
  <asp:ListItem Value="1">是</asp:ListItem>
  <asp:ListItem Value="0">否</asp:ListItem>
</asp:DropDownList></p>
<p>备注 <textarea id="Remark" runat="server" rows="6" cols="60"></textarea></p>
<asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
