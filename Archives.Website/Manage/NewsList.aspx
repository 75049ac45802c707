<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsList.aspx.cs" Inherits="Archives.Website.Manage.NewsList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>新闻列表</title></head>
<body>
<script src="/js/pagemethod.js"></script>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>新闻列表</h1>
<a href="NewsAdd.aspx">添加新闻</a>
<table border="1">
<tr><th>编号</th><th>类型</th><th>标题</th><th>发布日期</th><th>操作</th></tr>
<asp:Repeater ID="rpDataItem" runat="server"><ItemTemplate>
<tr><td><%# Eval("ID") %></td><td><%# Eval("NewsType") %></td><td><%# HttpUtility.HtmlEncode(Eval("Title")) %></td><td><%# Eval("PublishDate", "{0:yyyy-MM-dd}") %></td><td><a href="NewsEdit.aspx?id=<%# Eval("ID") %>">编辑</a> <a href="javascript:void(0)" onclick="updateStatus('NewsList.aspx', <%# Eval("ID") %>, '确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<webdiyer:AspNetPager ID="pager" runat="server" PageSize="10" OnPageChanged="pager_PageChanged" />
</form>
</body>
</html>
