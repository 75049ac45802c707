<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomerView.aspx.cs" Inherits="Archives.Website.Admin.CustomerView" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>业主详情</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>业主详情</h1>
<% if (CustomerEntity != null) { %>
<p>姓名：<%= Server.HtmlEncode(CustomerEntity.CustomerName) %></p>
<p>业主编码：<%= Server.HtmlEncode(CustomerEntity.CustomerCode) %></p>
<p>手机：<%= Server.HtmlEncode(CustomerEntity.CellPhone) %></p>
<p>电话：<%= Server.HtmlEncode(CustomerEntity.TelPhone) %></p>
<p>身份证：<%= Server.HtmlEncode(CustomerEntity.IDNumber) %></p>
<p>接收短信：<%= CustomerEntity.IsReceiveSMS == 1 ? "是" : "否" %></p>
<p>楼盘：<%= Server.HtmlEncode(CustomerEntity.BuildingName) %></p>
<p>户型：<%= Server.HtmlEncode(CustomerEntity.HouseType) %></p>
<p>面积：<%= CustomerEntity.HouseArea %></p>
<p>地址：<%= Server.HtmlEncode(CustomerEntity.HouseAddress) %></p>
<p>装修风格：<%= Server.HtmlEncode(CustomerEntity.DecorationStyle) %></p>
<p>开工时间：<%= GetDateTimeStr(CustomerEntity.StartTime.ToString()) %></p>
<p>完工时间：<%= GetDateTimeStr(CustomerEntity.EndTime.ToString()) %></p>
<p>装修进度：<%= GetConstructionStatus(CustomerEntity.ConstructionStatus) %></p>
<p>备注：<%= Server.HtmlEncode(CustomerEntity.Remark) %></p>
<p><a href="ArchiveAdd.aspx?id=<%= CustomerEntity.ID %>">上传档案</a></p>
<% } %>
</form>
</body>
</html>
