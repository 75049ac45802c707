<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CompanyEdit.aspx.cs" Inherits="Archives.Website.Manage.CompanyEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>编辑公司</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>编辑公司</h1>
<p>公司名称 <input type="text" id="CompanyName" runat="server" /></p>
<p>公司编码 <input type="text" id="CompanyCode" runat="server" /></p>
<p>公司地址 <input type="text" id="CompanyAddress" runat="server" /></p>
<p>公司简介 <textarea id="Introduction" runat="server" rows="6" cols="60"></textarea></p>
<p>联系人 <input type="text" id="ContactName" runat="server" /></p>
<p>手机 <input type="text" id="CellPhone" runat="server" /></p>
<p>电话 <input type="text" id="TelPhone" runat="server" /></p>
<p>软件版本 <asp:DropDownList ID="SoftwareVersion" runat="server">
  <asp:ListItem Value="1">免费版</asp:ListItem>
  <asp:ListItem Value="2">标准版</asp:ListItem>
  <asp:ListItem Value="3">旗舰版</asp:ListItem>
</asp:DropDownList></p>
<p>金额 <input type="text" id="TotalAmount" runat="server" /></p>
<p>注册时间 <input type="text" id="RegisterTime" runat="server" /></p>
<p>到期时间 <input type="text" id="ExpiredTime" runat="server" /></p>
<p>域名 <input type="text" id="Domain" runat="server" /></p>
<p>开通短信 <asp:DropDownList ID="IsOpenSMS" runat="server">
  <asp:ListItem Value="1">是</asp:ListItem>
  <asp:ListItem Value="0">否</asp:ListItem>
</asp:DropDownList></p>
<p>短信条数 <input type="text" id="SMSCount" runat="server" /></p>
<p>操作员数量 <input type="text" id="AllowUserCount" runat="server" /></p>
<p>业主数量 <input type="text" id="CustomerCount" runat="server" /></p>
<p>档案数量 <input type="text" id="ArchiveCount" runat="server" /></p>
<p>空间大小 <input type="text" id="NetSpaceCount" runat="server" /></p>
<p>服务卡数量 <input type="text" id="ServiceCardCount" runat="server" /></p>
<asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
