<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CompanyList.aspx.cs" Inherits="Archives.Website.Manage.CompanyList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>公司列表</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>公司列表</h1>
<a href="CompanyAdd.aspx">添加公司</a>
<table border="1">
<tr><th>编号</th><th>公司名称</th><th>公司编码</th><th>联系人</th><th>手机</th><th>版本</th><th>到期时间</th><th>操作</th></tr>
<asp:Repeater ID="rpDataItem" runat="server"><ItemTemplate>
<tr><td><%# Eval("ID") %></td><td><%# HttpUtility.HtmlEncode(Eval("CompanyName")) %></td><td><%# HttpUtility.HtmlEncode(Eval("CompanyCode")) %></td><td><%# HttpUtility.HtmlEncode(Eval("ContactName")) %></td><td><%# HttpUtility.HtmlEncode(Eval("CellPhone")) %></td><td><%# GetSoftwareVersion(Eval("SoftwareVersion").ToString()) %></td><td><%# Eval("ExpiredTime", "{0:yyyy-MM-dd}") %></td><td><a href="CompanyView.aspx?id=<%# Eval("ID") %>">查看</a> <a href="CompanyEdit.aspx?id=<%# Eval("ID") %>">编辑</a> <a href="OperatorAdd.aspx?id=<%# Eval("ID") %>">添加操作员</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<webdiyer:AspNetPager ID="pager" runat="server" PageSize="10" OnPageChanged="pager_PageChanged" />
</form>
</body>
</html>
