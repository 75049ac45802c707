<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomerList.aspx.cs" Inherits="Archives.Website.Manage.CustomerList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>业主列表</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>业主列表</h1>
<table border="1">
<tr><th>编号</th><th>公司编号</th><th>姓名</th><th>业主编码</th><th>楼盘</th><th>录入人</th><th>操作</th></tr>
<asp:Repeater ID="rpDataItem" runat="server"><ItemTemplate>
<tr><td><%# Eval("ID") %></td><td><%# Eval("CompanyId") %></td><td><%# HttpUtility.HtmlEncode(Eval("CustomerName")) %></td><td><%# HttpUtility.HtmlEncode(Eval("CustomerCode")) %></td><td><%# HttpUtility.HtmlEncode(Eval("BuildingName")) %></td><td><%# HttpUtility.HtmlEncode(Eval("OperatorUserName")) %></td><td><a href="CustomerView.aspx?id=<%# Eval("ID") %>">查看</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<webdiyer:AspNetPager ID="pager" runat="server" PageSize="10" OnPageChanged="pager_PageChanged" />
</form>
</body>
</html>
