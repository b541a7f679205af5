<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Show.aspx.cs" Inherits="CALRELIO.Web.Admin.MessageBoard1.Show" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>查看留言</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<h3>查看留言</h3>
<table>
<tr><td>标题：</td><td><asp:TextBox ID="TxtTitle" runat="server" ReadOnly="true" Columns="60" /></td></tr>
<tr><td>内容：</td><td><asp:TextBox ID="TxtContent" runat="server" TextMode="MultiLine" Rows="6" Columns="60" ReadOnly="true" /></td></tr>
<tr><td>时间：</td><td><asp:TextBox ID="Txttime" runat="server" ReadOnly="true" /></td></tr>
</table>
<p><a href="list.aspx">返回留言管理</a></p>
</form>
</body>
</html>
