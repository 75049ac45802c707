<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CustomerAdd.aspx.cs" Inherits="Archives.Website.Admin.CustomerAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>添加业主</title></head>
<body>
<script src="/js/pagemethod.js"></script>
<form id="form1" runat="server">
<p><a href="Index.aspx">返回首页</a></p>
<h1>添加业主</h1>
<p>姓名 <input type="text" id="CustomerName" runat="server" /></p>
<p>手机（业主编码） <input type="text" id="CellPhone" runat="server" onblur="checkTaken('CustomerAdd.aspx/checkCustomerCode', 'customerCode', this)" /></p>
<p>电话 <input type="text" id="TelPhone" runat="server" /></p>
<p>身份证 <input type="text" id="IDNumber" runat="server" /></p>
<p>楼盘 <input type="text" id="BuildingName" runat="server" /></p>
<p>地址 <input type="text" id="HouseAddress" runat="server" /></p>
<p>户型 <input type="text" id="HouseType" runat="server" /></p>
<p>面积 <input type="text" id="HouseArea" runat="server" /></p>
<p>装修风格 <input type="text" id="DecorationStyle" runat="server" /></p>
<p>开工时间 <input type="text" id="StartTime" runat="server" /></p>
<p>完工时间 <input type="text" id="EndTime" runat="server" /></p>
<p>装修进度 <asp:DropDownList ID="ConstructionStatus" runat="server">
  <asp:ListItem Value="1">设计阶段</asp:ListItem>
  <asp:ListItem Value="2">材料选购</asp:ListItem>
  <asp:ListItem Value="3">施工阶段</asp:ListItem>
  <asp:ListItem Value="4">竣工验收</asp:ListItem>
</asp:DropDownList></p>
<p>接收短信 <asp:DropDownList ID="IsReceiveSMS" runat="server">
  <asp:ListItem Value="1">是</asp:ListItem>
  <asp:ListItem Value="0">否</asp:ListItem>
</asp:DropDownList></p>
<p>备注 <textarea id="Remark" runat="server" rows="6" cols="60"></textarea></p>
<asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
</form>
</body>
</html>
