<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="KnowledgeEdit.aspx.cs" Inherits="Archives.Website.Manage.KnowledgeEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>编辑知识</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>编辑知识</h1>
<p>标题 <input type="text" id="NoticeTitle" runat="server" /></p>
<p>内容 <textarea id="content" runat="server" rows="6" cols="60"></textarea></p>
<p>发布日期 <input type="text" id="PublishDate" runat="server" /></p>
<asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
