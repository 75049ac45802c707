<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="Archives.Website.Manage.Index" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>后台管理首页</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>后台管理首页</h1>
<ul>
<li><a href="CompanyList.aspx">公司列表</a></li>
<li><a href="CompanyAdd.aspx">添加公司</a></li>
<li><a href="OperatorList.aspx">操作员列表</a></li>
<li><a href="ArchiveList.aspx">施工档案</a></li>
<li><a href="CustomerList.aspx">业主列表</a></li>
<li><a href="KnowledgeList.aspx">知识库</a></li>
<li><a href="KnowledgeAdd.aspx">添加知识</a></li>
<li><a href="NewsList.aspx">新闻列表</a></li>
<li><a href="NewsAdd.aspx">添加新闻</a></li>
<li><a href="OrderList.aspx">订单列表</a></li>
<li><a href="TargetCustomerList.aspx">目标客户</a></li>
<li><a href="TargetCustomerAdd.aspx">添加目标客户</a></li>
<li><a href="UserLog.aspx">登录日志</a></li>
<li><a href="Logout.aspx">退出</a></li>
</ul>
</form>
</body>
</html>
