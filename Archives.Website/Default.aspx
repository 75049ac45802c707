<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Archives.Website.Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>装修施工进度查询系统</title></head>
<body>
<form id="form1" runat="server">
<h1>装修施工进度查询系统</h1>
<p><a href="News.aspx">新闻公告</a> | <a href="Apply.aspx">申请试用</a> | <a href="/search/">业主查询</a> | <a href="/admin/">装饰公司登录</a></p>
<h2>最新新闻</h2>
<ul>
<% if (NewsList != null) foreach (var item in NewsList) { %>
<li><a href="Article.aspx?id=<%= item.ID %>"><%= Server.HtmlEncode(item.Title) %></a> <%= item.PublishDate.ToString("yyyy-MM-dd") %></li>
<% } %>
</ul>
</form>
</body>
</html>
