<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CompanyView.aspx.cs" Inherits="Archives.Website.Manage.CompanyView" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>公司详情</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>公司详情</h1>
<% if (DataEntity != null) { %>
<p>公司名称：<%= Server.HtmlEncode(DataEntity.CompanyName) %></p>
<p>公司编码：<%= Server.HtmlEncode(DataEntity.CompanyCode) %></p>
<p>公司地址：<%= Server.HtmlEncode(DataEntity.CompanyAddress) %></p>
<p>公司简介：<%= Server.HtmlEncode(DataEntity.Introduction) %></p>
<p>联系人：<%= Server.HtmlEncode(DataEntity.ContactName) %></p>
<p>手机：<%= Server.HtmlEncode(DataEntity.CellPhone) %></p>
<p>电话：<%= Server.HtmlEncode(DataEntity.TelPhone) %></p>
<p>软件版本：<%= GetSoftwareVersion(DataEntity.SoftwareVersion.ToString()) %></p>
<p>金额：<%= DataEntity.TotalAmount %></p>
<p>注册时间：<%= GetDateTimeStr(DataEntity.RegisterTime.ToString()) %></p>
<p>到期时间：<%= GetDateTimeStr(DataEntity.ExpiredTime.ToString()) %></p>
<p>域名：<%= Server.HtmlEncode(DataEntity.Domain) %></p>
<p>短信：<%= DataEntity.SMSUseCount %> / <%= DataEntity.SMSCount %></p>
<p>操作员数量：<%= DataEntity.AllowUserCount %></p>
<p>业主数量：<%= DataEntity.CustomerCount %></p>
<p>档案数量：<%= DataEntity.ArchiveCount %></p>
<p><a href="CompanyEdit.aspx?id=<%= DataEntity.ID %>">编辑</a></p>
<% } %>
</form>
</body>
</html>
