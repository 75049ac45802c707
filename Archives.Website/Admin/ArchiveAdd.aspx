<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ArchiveAdd.aspx.cs" Inherits="Archives.Website.Admin.ArchiveAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>上传施工档案</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>上传施工档案</h1>
<p>业主 <asp:Label ID="CustomerName" runat="server" /></p>
<p>楼盘 <asp:Label ID="BuildingName" runat="server" /></p>
<p>施工阶段 <asp:DropDownList ID="ProgressType" runat="server">
  <asp:ListItem Value="1">设计阶段</asp:ListItem>
  <asp:ListItem Value="2">材料选购</asp:ListItem>
  <asp:ListItem Value="3">施工阶段</asp:ListItem>
  <asp:ListItem Value="4">竣工验收</asp:ListItem>
</asp:DropDownList></p>
<p>标题 <input type="text" id="ArchiveTitle" runat="server" /></p>
<p>内容 <textarea id="content" runat="server" rows="6" cols="60"></textarea></p>
<p>短信提醒业主 <asp:DropDownList ID="IsSendSMS" runat="server">
  <asp:ListItem Value="0">否</asp:ListItem>
  <asp:ListItem Value="1">是</asp:ListItem>
</asp:DropDownList></p>
<asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
