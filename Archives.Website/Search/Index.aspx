<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="Archives.Website.Search.Index" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>我的装修</title></head>
<body>
<form id="form1" runat="server">
<h1>我的装修</h1>
<ul>
<li><a href="ArchiveList.aspx">施工档案</a></li>
<li><a href="KnowledgeList.aspx">装修知识</a></li>
<li><a href="NoticeList.aspx">公司公告</a></li>
<li><a href="MyInfo.aspx">我的资料</a></li>
<li><a href="UserLog.aspx">登录日志</a></li>
<li><a href="SearchLogout.aspx">退出</a></li>
</ul>
<h2>最新施工档案</h2>
<table border="1">
<tr><th>施工阶段</th><th>标题</th><th>内容</th><th>时间</th></tr>
<asp:Repeater ID="rpDataItem" runat="server"><ItemTemplate>
<tr><td><%# HttpUtility.HtmlEncode(Eval("ProgressType")) %></td><td><a href="ArchiveView.aspx?id=<%# Eval("ID") %>"><%# HttpUtility.HtmlEncode(Eval("Title")) %></a></td><td><%# Eval("Desciption") %></td><td><%# Eval("CreateTime", "{0:yyyy-MM-dd HH:mm}") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<h2>公司公告</h2>
<table border="1">
<tr><th>标题</th><th>时间</th></tr>
<asp:Repeater ID="rpDataNotice" runat="server"><ItemTemplate>
<tr><td><a href="NoticeView.aspx?id=<%# Eval("ID") %>"><%# HttpUtility.HtmlEncode(Eval("Title")) %></a></td><td><%# Eval("CreateTime", "{0:yyyy-MM-dd HH:mm}") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</form>
</body>
</html>
