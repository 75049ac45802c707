<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChangePassword.aspx.cs" Inherits="Archives.Website.Admin.ChangePassword" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>修改密码</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>修改密码</h1>
<p>姓名：<%= Server.HtmlEncode(UserName) %></p>
<p>登录账号：<%= Server.HtmlEncode(UserAccount) %></p>
<p>新密码 <input type="password" id="LoginPassword" runat="server" /></p>
<asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
