<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Article.aspx.cs" Inherits="Archives.Website.Article" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title><%= Server.HtmlEncode(EntityData.Title) %></title></head>
<body>
<form id="form1" runat="server">
<p><a href="/">首页</a> | <a href="News.aspx">新闻公告</a></p>
<h1><%= Server.HtmlEncode(EntityData.Title) %></h1>
<p><%= EntityData.PublishDate.ToString("yyyy-MM-dd") %></p>
<div><%= EntityData.NewsContent %></div>
</form>
</body>
</html>
