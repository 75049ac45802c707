<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="Archives.Website.Admin.Index" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>管理首页</title></head>
<body>
<form id="form1" runat="server">
<h1>管理首页</h1>
<p>公司名称：<%= Server.HtmlEncode(DataEntity.CompanyName) %></p>
<p>公司编码：<%= Server.HtmlEncode(DataEntity.CompanyCode) %></p>
<p>软件版本：<%= GetSoftwareVersion(DataEntity.SoftwareVersion.ToString()) %></p>
<p>到期时间：<%= DataEntity.ExpiredTime.ToString("yyyy-MM-dd") %></p>
<p>施工档案：<%= CurArchiveCount %> / <%= DataEntity.ArchiveCount %></p>
<p>业主：<%= CurCustomerCount %> / <%= DataEntity.CustomerCount %></p>
<p>操作员：<%= CurOperatorCount %> / <%= DataEntity.AllowUserCount %></p>
<p>短信：<%= DataEntity.SMSUseCount %> / <%= DataEntity.SMSCount %></p>
<ul>
<li><a href="CustomerList.aspx">业主列表</a></li>
<li><a href="CustomerAdd.aspx">添加业主</a></li>
<li><a href="ArchiveList.aspx">施工档案</a></li>
<li><a href="NoticeList.aspx">公告列表</a></li>
<li><a href="NoticeAdd.aspx">发布公告</a></li>
<li><a href="OperatorList.aspx">操作员列表</a></li>
<li><a href="OperatorAdd.aspx">添加操作员</a></li>
<li><a href="ChangePassword.aspx">修改密码</a></li>
<li><a href="UserLog.aspx">登录日志</a></li>
<li><a href="Support.aspx">技术支持</a></li>
<li><a href="Logout.aspx">退出</a></li>
</ul>
</form>
</body>
</html>
