<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="KnowledgeView.aspx.cs" Inherits="Archives.Website.Manage.KnowledgeView" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>知识详情</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>知识详情</h1>
<% if (DataEntity != null) { %>
<h2><%= Server.HtmlEncode(DataEntity.Title) %></h2>
<p><%= DataEntity.PublishDate.ToString("yyyy-MM-dd") %></p>
<div><%= DataEntity.NewsContent %></div>
<% } %>
</form>
</body>
</html>
