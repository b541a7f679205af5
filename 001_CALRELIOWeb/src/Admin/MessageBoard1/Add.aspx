<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Add.aspx.cs" Inherits="CALRELIO.Web.Admin.MessageBoard1.Add" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>添加留言</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<h3>添加留言</h3>
<table>
<tr><td>标题：</td><td><asp:TextBox ID="TxtTitle" runat="server" Columns="60" /></td></tr>
<tr><td>姓名：</td><td><asp:TextBox ID="TxtName" runat="server" /></td></tr>
<tr><td>电话：</td><td><asp:TextBox ID="TxtPhone" runat="server" /></td></tr>
<tr><td>邮箱：</td><td><asp:TextBox ID="TxtEmail" runat="server" /></td></tr>
<tr><td>QQ：</td><td><asp:TextBox ID="TxtQQ" runat="server" /></td></tr>
<tr><td>内容：</td><td><asp:TextBox ID="TxtContent" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
<tr><td></td><td><asp:Button ID="BtnSave" runat="server" Text="保存" OnClick="BtnSave_Click" /></td></tr>
</table>
<p><a href="list.aspx">返回留言管理</a></p>
</form>
</body>
</html>
