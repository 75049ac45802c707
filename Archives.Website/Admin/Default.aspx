<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Archives.Website.Admin.Default" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>装饰公司登录</title></head>
<body>
<form id="form1" runat="server">
<h1>装饰公司登录</h1>
<p>账号 <input type="text" id="txtUserName" runat="server" /></p>
<p>密码 <input type="password" id="txtPassword" runat="server" /></p>
<asp:Button ID="btnSubmit" runat="server" Text="登录" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
