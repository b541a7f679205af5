<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Modify.aspx.cs" Inherits="CALRELIO.Web.Admin.UserPay.Modify" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>确认充值</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<h3>确认充值</h3>
<table>
<tr><td>编号：</td><td><asp:Label ID="lblid" runat="server" /></td></tr>
<tr><td>流水号：</td><td><asp:Label ID="lblliushui" runat="server" /></td></tr>
<tr><td>金额：</td><td><asp:Label ID="Lbljine" runat="server" /></td></tr>
<tr><td>会员编号：</td><td><asp:Label ID="LblUserid" runat="server" /></td></tr>
<tr><td>时间：</td><td><asp:Label ID="lbladdtime" runat="server" /></td></tr>
<tr><td></td><td><asp:Button ID="BtnSave" runat="server" Text="确认充值" OnClick="BtnSave_Click" OnClientClick="return confirm('确认给这个会员充值吗')" /></td></tr>
</table>
<p><a href="List.aspx">返回充值记录</a></p>
</form>
</body>
</html>
