<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Add.aspx.cs" Inherits="CALRELIO.Web.Admin.Links.Add" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>添加友情链接</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<table>
<tr><td>链接名称</td><td><asp:TextBox ID="TxtLinkName" runat="server" /></td></tr>
<tr><td>链接地址</td><td><asp:TextBox ID="TxtLinkUrl" runat="server" Columns="50" /></td></tr>
<tr><td>图片</td><td><asp:FileUpload ID="FUpic" runat="server" /> 或图片地址 <asp:TextBox ID="TxtPicUrl" runat="server" /></td></tr>
<tr><td></td><td><asp:Button ID="BtnSave" runat="server" Text="保存" OnClick="BtnSave_Click" /> <a href="List.aspx">返回列表</a></td></tr>
</table>
</form>
</body>
</html>
