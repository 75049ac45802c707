<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ArchiveList.aspx.cs" Inherits="Archives.Website.Search.ArchiveList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>施工档案</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>施工档案</h1>
<table border="1">
<tr><th>施工阶段</th><th>标题</th><th>内容</th><th>时间</th></tr>
<asp:Repeater ID="rpDataItem" runat="server"><ItemTemplate>
<tr><td><%# HttpUtility.HtmlEncode(Eval("ProgressType")) %></td><td><a href="ArchiveView.aspx?id=<%# Eval("ID") %>"><%# HttpUtility.HtmlEncode(Eval("Title")) %></a></td><td><%# Eval("Desciption") %></td><td><%# Eval("CreateTime", "{0:yyyy-MM-dd HH:mm}") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<webdiyer:AspNetPager ID="pager" runat="server" PageSize="10" OnPageChanged="pager_PageChanged" />
</form>
</body>
</html>
