<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Modify.aspx.cs" Inherits="CALRELIO.Web.Admin.Slide.Modify" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>修改幻灯片</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<span style="display:none"><asp:Label ID="lblId" runat="server" /><asp:Label ID="lblSlideImg" runat="server" /></span>
<table>
<tr><td>类型</td><td><asp:Label ID="lbltype" runat="server" /></td></tr>
<tr><td>名称</td><td><asp:TextBox ID="txtname" runat="server" /></td></tr>
<tr><td>链接地址</td><td><asp:TextBox ID="TxtUrl" runat="server" Columns="50" /></td></tr>
<tr><td>排序</td><td><asp:TextBox ID="TxtOrders" runat="server" /></td></tr>
<tr><td>图片</td><td><asp:Image ID="ImgSlide" runat="server" Width="120" /><br /><asp:FileUpload ID="FUSlide" runat="server" /> 或图片地址 <asp:TextBox ID="TxtPicUrl" runat="server" /></td></tr>
<tr><td></td><td><asp:Button ID="BtnSave" runat="server" Text="保存" OnClick="BtnSave_Click" /> <a href="List.aspx">返回列表</a></td></tr>
</table>
</form>
</body>
</html>
