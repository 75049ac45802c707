<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ArchiveView.aspx.cs" Inherits="Archives.Website.Search.ArchiveView" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>档案详情</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>档案详情</h1>
<% if (DataEntity != null) { %>
<p>施工阶段：<%= Server.HtmlEncode(DataEntity.ProgressType) %></p>
<p>标题：<%= Server.HtmlEncode(DataEntity.Title) %></p>
<p>内容：<%= DataEntity.Desciption %></p>
<p>时间：<%= DataEntity.CreateTime.ToString("yyyy-MM-dd HH:mm") %></p>
<% } %>
</form>
</body>
</html>
