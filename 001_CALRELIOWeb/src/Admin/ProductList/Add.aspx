<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Add.aspx.cs" Inherits="CALRELIO.Web.Admin.ProductList.Add" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>添加产品分类</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<h3>添加产品分类</h3>
<table>
<tr><td>上级分类：</td><td><asp:DropDownList ID="DDLPro" runat="server" /></td></tr>
<tr><td>分类名称：</td><td><asp:TextBox ID="TxtProName" runat="server" /></td></tr>
<tr><td>排序：</td><td><asp:TextBox ID="TxtOrders" runat="server" Text="0" /> （整数）</td></tr>
<tr><td></td><td><asp:Button ID="BtnSave" runat="server" Text="保存" OnClick="BtnSave_Click" /></td></tr>
</table>
<p><a href="list.aspx">返回产品分类</a></p>
</form>
</body>
</html>
