<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Modify.aspx.cs" Inherits="CALRELIO.Web.Admin.audit.Modify" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>店铺审核</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<h3>店铺审核</h3>
<table>
<tr><td>会员编号：</td><td><asp:TextBox ID="txtid" runat="server" ReadOnly="true" /></td></tr>
<tr><td>店铺名称：</td><td><asp:TextBox ID="Txtconname" runat="server" ReadOnly="true" /></td></tr>
<tr><td>联系地址：</td><td><asp:TextBox ID="Txtadd" runat="server" ReadOnly="true" /></td></tr>
<tr><td>行业：</td><td><asp:TextBox ID="Txthangye" runat="server" ReadOnly="true" /></td></tr>
<tr><td>联系电话：</td><td><asp:TextBox ID="Txtphone" runat="server" ReadOnly="true" /></td></tr>
<tr><td>店铺地址：</td><td><asp:TextBox ID="TxtUrls" runat="server" /> 当前：<asp:Label ID="lblurl" runat="server" />
 <asp:Button ID="Button3" runat="server" Text="修改店铺地址" OnClick="Button3_Click" /></td></tr>
<tr><td>店铺介绍：</td><td><asp:TextBox ID="Txtinfo" runat="server" TextMode="MultiLine" Rows="5" Columns="50" ReadOnly="true" /></td></tr>
<tr><td></td><td>
<asp:Button ID="BtnSave" runat="server" Text="审核通过" OnClick="BtnSave_Click" />
<asp:Button ID="Button1" runat="server" Text="审核不通过" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="关闭店铺" OnClick="Button2_Click" OnClientClick="return confirm('确认关闭这个店铺吗')" />
</td></tr>
</table>
<p><a href="List.aspx">等待审核的店铺</a> | <a href="List_Sotre.aspx">已审核的店铺</a></p>
</form>
</body>
</html>
