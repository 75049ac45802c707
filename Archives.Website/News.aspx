<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="News.aspx.cs" Inherits="Archives.Website.News" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>新闻公告</title></head>
<body>
<form id="form1" runat="server">
<p><a href="/">首页</a></p>
<h1>新闻公告</h1>
<ul>
<% if (ListData != null) foreach (var item in ListData) { %>
<li><a href="Article.aspx?id=<%= item.ID %>"><%= Server.HtmlEncode(item.Title) %></a> <%= item.PublishDate.ToString("yyyy-MM-dd") %></li>
<% } %>
</ul>
<webdiyer:AspNetPager ID="pager" runat="server" PageSize="10" OnPageChanged="pager_PageChanged" />
</form>
</body>
</html>
