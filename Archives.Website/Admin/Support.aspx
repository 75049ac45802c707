<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Support.aspx.cs" Inherits="Archives.Website.Admin.Support" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>技术支持</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>技术支持</h1>
<p>使用中遇到问题，请联系软件客服。</p>
</form>
</body>
</html>
