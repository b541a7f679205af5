<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Add.aspx.cs" Inherits="CALRELIO.Web.Admin.Articles.Add" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>添加文章</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<table>
<tr><td>栏目</td><td><asp:DropDownList ID="DDLMenyID" runat="server" /><asp:Label ID="LblType" runat="server" style="display:none" /></td></tr>
<tr><td>标题</td><td><asp:TextBox ID="TxtTitle" runat="server" Columns="60" /></td></tr>
<tr><td>内容</td><td><asp:TextBox ID="TxtContent" runat="server" TextMode="MultiLine" Rows="12" Columns="80" /></td></tr>
<tr><td>推荐</td><td><asp:CheckBox ID="CBTui" runat="server" Text="推荐" /></td></tr>
<tr><td>关键词</td><td><asp:TextBox ID="TxtKeyWords" runat="server" Columns="60" /></td></tr>
<tr><td>描述</td><td><asp:TextBox ID="TxtDes" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></td></tr>
<tr><td>来源</td><td><asp:TextBox ID="TxtSource" runat="server" /></td></tr>
<tr><td>标题图片</td><td><asp:FileUpload ID="FUHandPic" runat="server" /> 或图片地址 <asp:TextBox ID="TxtPicUrl" runat="server" /></td></tr>
<tr><td>产品链接</td><td><asp:TextBox ID="TxtProUrl" runat="server" /></td></tr>
<tr><td>下载地址</td><td><asp:TextBox ID="TxtDownUrl" runat="server" /></td></tr>
<tr><td>产品价格</td><td><asp:TextBox ID="TxtProductPrice" runat="server" /></td></tr>
<tr><td>产品图片</td><td><asp:FileUpload ID="FuProductPic" runat="server" /></td></tr>
<tr><td></td><td><asp:Button ID="BtnSave" runat="server" Text="保存" OnClick="BtnSave_Click" /></td></tr>
</table>
</form>
</body>
</html>
