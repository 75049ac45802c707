<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OrderList.aspx.cs" Inherits="Archives.Website.Manage.OrderList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>订单列表</title></head>
<body>
<script src="/js/pagemethod.js"></script>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>订单列表</h1>
<table border="1">
<tr><th>编号</th><th>公司名称</th><th>联系人</th><th>手机</th><th>版本</th><th>已处理</th><th>申请时间</th><th>操作</th></tr>
<asp:Repeater ID="rpDataItem" runat="server"><ItemTemplate>
<tr><td><%# Eval("ID") %></td><td><%# HttpUtility.HtmlEncode(Eval("CompanyName")) %></td><td><%# HttpUtility.HtmlEncode(Eval("ContactUser")) %></td><td><%# HttpUtility.HtmlEncode(Eval("CellPhone")) %></td><td><%# GetSoftwareVersion(Eval("OrderType").ToString()) %></td><td><%# Eval("IsHandle").ToString() == "1" ? "是" : "否" %></td><td><%# Eval("CreateTime", "{0:yyyy-MM-dd HH:mm}") %></td><td><a href="OrderEdit.aspx?id=<%# Eval("ID") %>">处理</a> <a href="javascript:void(0)" onclick="updateStatus('OrderList.aspx', <%# Eval("ID") %>, '确定标记为已处理吗？')">标记已处理</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<webdiyer:AspNetPager ID="pager" runat="server" PageSize="10" OnPageChanged="pager_PageChanged" />
</form>
</body>
</html>
