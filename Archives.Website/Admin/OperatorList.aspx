<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OperatorList.aspx.cs" Inherits="Archives.Website.Admin.OperatorList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>操作员列表</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>操作员列表</h1>
<a href="OperatorAdd.aspx">添加操作员</a>
<table border="1">
<tr><th>编号</th><th>姓名</th><th>登录账号</th><th>电话</th><th>状态</th><th>操作</th></tr>
<asp:Repeater ID="rpDataItem" runat="server"><ItemTemplate>
<tr><td><%# Eval("ID") %></td><td><%# HttpUtility.HtmlEncode(Eval("UserName")) %></td><td><%# HttpUtility.HtmlEncode(Eval("LoginAccount")) %></td><td><%# HttpUtility.HtmlEncode(Eval("TelPhone")) %></td><td><%# Eval("Status").ToString() == "1" ? "正常" : "禁用" %></td><td><a href="OperatorEdit.aspx?id=<%# Eval("ID") %>">编辑</a> <a href="ChangePassword.aspx?id=<%# Eval("ID") %>">修改密码</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<webdiyer:AspNetPager ID="pager" runat="server" PageSize="10" OnPageChanged="pager_PageChanged" />
</form>
</body>
</html>
