<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OperatorAdd.aspx.cs" Inherits="Archives.Website.Manage.OperatorAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>添加操作员</title></head>
<body>
<script src="/js/pagemethod.js"></script>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>添加操作员</h1>
<p>姓名 <input type="text" id="UserName" runat="server" /></p>
<p>电话 <input type="text" id="TelPhone" runat="server" /></p>
<p>职位 <input type="text" id="Position" runat="server" /></p>
<p>状态 <asp:DropDownList ID="OperatorStatus" runat="server">
  <asp:ListItem Value="1">正常</asp:ListItem>
  <asp:ListItem Value="0">禁用</asp:ListItem>
</asp:DropDownList></p>
<p>登录账号 <asp:Label ID="CompanyCode" runat="server" /><input type="text" id="LoginUserAccount" runat="server" onblur="checkTaken('OperatorAdd.aspx/checkUserAccount', 'userAccount', this, document.getElementById('CompanyCode').innerText)" /></p>
<p>密码 <input type="password" id="LoginPassword" runat="server" /></p>
<asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
