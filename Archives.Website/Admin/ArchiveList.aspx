<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ArchiveList.aspx.cs" Inherits="Archives.Website.Admin.ArchiveList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>施工档案</title></head>
<body>
<script src="/js/pagemethod.js"></script>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>施工档案</h1>
<table border="1">
<tr><th>编号</th><th>业主</th><th>施工阶段</th><th>标题</th><th>上传时间</th><th>操作</th></tr>
<asp:Repeater ID="rpDataItem" runat="server"><ItemTemplate>
<tr><td><%# Eval("ID") %></td><td><%# HttpUtility.HtmlEncode(Eval("CustomerName")) %></td><td><%# HttpUtility.HtmlEncode(Eval("ProgressType")) %></td><td><%# HttpUtility.HtmlEncode(Eval("Title")) %></td><td><%# Eval("CreateTime", "{0:yyyy-MM-dd HH:mm}") %></td><td><a href="ArchiveView.aspx?id=<%# Eval("ID") %>">查看</a> <a href="ArchiveEdit.aspx?id=<%# Eval("ID") %>&customerId=<%# Eval("CustomerId") %>">编辑</a> <a href="javascript:void(0)" onclick="updateStatus('ArchiveList.aspx', <%# Eval("ID") %>, '确定删除吗？')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<webdiyer:AspNetPager ID="pager" runat="server" PageSize="10" OnPageChanged="pager_PageChanged" />
</form>
</body>
</html>
