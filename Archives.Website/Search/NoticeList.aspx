<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NoticeList.aspx.cs" Inherits="Archives.Website.Search.NoticeList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>公司公告</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>公司公告</h1>
<table border="1">
<tr><th>标题</th><th>时间</th></tr>
<asp:Repeater ID="rpDataItem" runat="server"><ItemTemplate>
<tr><td><a href="NoticeView.aspx?id=<%# Eval("ID") %>"><%# HttpUtility.HtmlEncode(Eval("Title")) %></a></td><td><%# Eval("CreateTime", "{0:yyyy-MM-dd HH:mm}") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<webdiyer:AspNetPager ID="pager" runat="server" PageSize="10" OnPageChanged="pager_PageChanged" />
</form>
</body>
</html>
