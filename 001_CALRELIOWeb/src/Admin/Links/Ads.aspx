<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Ads.aspx.cs" Inherits="CALRELIO.Web.Admin.Links.Ads" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>添加广告</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<asp:Image ID="imgAppQrCode" runat="server" Visible="false" /><asp:Image ID="ImgLinks" runat="server" Visible="false" />
<table>
<tr><td>类型</td><td><asp:DropDownList ID="ddlTypes" runat="server"><asp:ListItem Value="1">图片广告</asp:ListItem><asp:ListItem Value="2">视频广告</asp:ListItem><asp:ListItem Value="3">文字广告</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>标题</td><td><asp:TextBox ID="TxtTitle" runat="server" /></td></tr>
<tr><td>广告语</td><td><asp:TextBox ID="Dialog" runat="server" TextMode="MultiLine" Rows="3" Columns="50" /></td></tr>
<tr><td>链接地址</td><td><asp:TextBox ID="Txturl" runat="server" /></td></tr>
<tr><td>视频地址</td><td><asp:TextBox ID="TxtVideo" runat="server" /></td></tr>
<tr><td>价格</td><td><asp:TextBox ID="TxtPrice" runat="server" Text="0" /></td></tr>
<tr><td>公司名称</td><td><asp:TextBox ID="TxtCompName" runat="server" /></td></tr>
<tr><td>电话</td><td><asp:TextBox ID="TxtPhone" runat="server" /></td></tr>
<tr><td>优势</td><td><asp:TextBox ID="txtAdvantage" runat="server" /></td></tr>
<tr><td>视频代码</td><td><asp:TextBox ID="txtidentifying" runat="server" /></td></tr>
<tr><td>联系人</td><td><asp:TextBox ID="txtContact" runat="server" /></td></tr>
<tr><td>工价</td><td><asp:TextBox ID="txtworkprice" runat="server" Text="0" /></td></tr>
<tr><td>地址</td><td><asp:TextBox ID="TxtAddress" runat="server" /></td></tr>
<tr><td>工作名称</td><td><asp:TextBox ID="TxtWorkName" runat="server" /></td></tr>
<tr><td>QQ</td><td><asp:TextBox ID="TxtQq" runat="server" /></td></tr>
<tr><td>投诉电话</td><td><asp:TextBox ID="TxtTousu_Phone" runat="server" /></td></tr>
<tr><td>保证</td><td><asp:TextBox ID="TxtBaozhneg" runat="server" /></td></tr>
<tr><td>截止时间</td><td><asp:TextBox ID="TxtEndTime" runat="server" /></td></tr>
<tr><td>广告图片</td><td><asp:FileUpload ID="ImgUp" runat="server" /></td></tr>
<tr><td></td><td><asp:Button ID="BtnSave" runat="server" Text="保存" OnClick="BtnSave_Click" /> <a href="List.aspx">返回列表</a></td></tr>
</table>
</form>
</body>
</html>
