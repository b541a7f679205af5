<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Modify.aspx.cs" Inherits="CALRELIO.Web.Admin.MessageBoard1.Modify" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>回复留言</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<h3>回复留言</h3>
<table>
<tr><td>编号：</td><td><asp:Label ID="lblid" runat="server" /></td></tr>
<tr><td>标题：</td><td><asp:TextBox ID="TxtTitle" runat="server" ReadOnly="true" Columns="60" /></td></tr>
<tr><td>内容：</td><td><asp:TextBox ID="TxtContent" runat="server" TextMode="MultiLine" Rows="6" Columns="60" ReadOnly="true" /></td></tr>
<tr><td>回复：</td><td><asp:TextBox ID="txtHuiFu" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
<tr><td></td><td><asp:Button ID="BtnSave" runat="server" Text="回复" OnClick="BtnSave_Click" /></td></tr>
</table>
<p><a href="list.aspx">返回留言管理</a></p>
</form>
</body>
</html>
