<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Show.aspx.cs" Inherits="CALRELIO.Web.Admin.ProductOrder1.Show" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>订单详情</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<h3>订单详情</h3>
<table>
<tr><td>收货人：</td><td><asp:TextBox ID="TxtName" runat="server" ReadOnly="true" /></td></tr>
<tr><td>联系电话：</td><td><asp:TextBox ID="TxtPhone" runat="server" ReadOnly="true" /></td></tr>
<tr><td>收货地址：</td><td><asp:TextBox ID="TxtAddress" runat="server" ReadOnly="true" Columns="60" /></td></tr>
<tr><td>订单内容：</td><td><asp:TextBox ID="TxtContent" runat="server" TextMode="MultiLine" Rows="6" Columns="60" ReadOnly="true" /></td></tr>
</table>
<p><a href="/Admin/ProductOrder/List.aspx">返回订单列表</a></p>
</form>
</body>
</html>
