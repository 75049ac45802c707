<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsAdd.aspx.cs" Inherits="Archives.Website.Manage.NewsAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>添加新闻</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>添加新闻</h1>
<p>类型 <asp:DropDownList ID="NewsType" runat="server">
  <asp:ListItem Value="2">新闻公告</asp:ListItem>
</asp:DropDownList></p>
<p>标题 <input type="text" id="NoticeTitle" runat="server" /></p>
<p>内容 <textarea id="content" runat="server" rows="6" cols="60"></textarea></p>
<p>发布日期 <input type="text" id="PublishDate" runat="server" /></p>
<asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
