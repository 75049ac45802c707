<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TargetCustomerList.aspx.cs" Inherits="Archives.Website.Manage.TargetCustomerList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>目标客户</title></head>
<body>
<script src="/js/pagemethod.js"></script>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>目标客户</h1>
<a href="TargetCustomerAdd.aspx">添加目标客户</a>
<table border="1">
<tr><th>编号</th><th>客户名称</th><th>联系人</th><th>手机</th><th>城市</th><th>已联系</th><th>操作</th></tr>
<asp:Repeater ID="rpDataItem" runat="server"><ItemTemplate>
<tr><td><%# Eval("ID") %></td><td><%# HttpUtility.HtmlEncode(Eval("CustomerName")) %></td><td><%# HttpUtility.HtmlEncode(Eval("ContactUserName")) %></td><td><%# HttpUtility.HtmlEncode(Eval("CellPhone")) %></td><td><%# HttpUtility.HtmlEncode(Eval("CityName")) %></td><td><%# Eval("IsContact").ToString() == "1" ? "是" : "否" %></td><td><a href="TargetCustomerEdit.aspx?id=<%# Eval("ID") %>">编辑</a> <a href="javascript:void(0)" onclick="updateStatus('TargetCustomerList.aspx', <%# Eval("ID") %>, '确定标记为已联系吗？')">标记已联系</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<webdiyer:AspNetPager ID="pager" runat="server" PageSize="10" OnPageChanged="pager_PageChanged" />
</form>
</body>
</html>
