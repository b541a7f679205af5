<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Modify.aspx.cs" Inherits="CALRELIO.Web.Admin.Menu.Modify" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>修改菜单</title>
    <script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <h3>修改菜单 <asp:Label ID="LblId" runat="server"></asp:Label>（第<asp:Label ID="LblGroup" runat="server"></asp:Label>组）</h3>
    <table>
        <tr><td>上级菜单：</td><td><asp:DropDownList ID="DDLFatherID" runat="server"></asp:DropDownList></td></tr>
        <tr><td>菜单名称：</td><td><asp:TextBox ID="TxtMenuName" runat="server" Width="300"></asp:TextBox></td></tr>
        <tr><td>菜单类型：</td><td><asp:DropDownList ID="DDLMenuType" runat="server">
                <asp:ListItem Value="1">文章列表型</asp:ListItem>
                <asp:ListItem Value="2">图片列表型</asp:ListItem>
                <asp:ListItem Value="3">单页文章型</asp:ListItem>
                <asp:ListItem Value="4">跳转链接</asp:ListItem>
            </asp:DropDownList></td></tr>
        <tr><td>排序：</td><td><asp:TextBox ID="TxtOrders" runat="server" Width="60"></asp:TextBox></td></tr>
        <tr><td>跳转链接：</td><td><asp:TextBox ID="TxtUrl" runat="server" Width="300"></asp:TextBox> （跳转链接型填写）</td></tr>
        <tr><td>关键词：</td><td><asp:TextBox ID="TxtKeywords" runat="server" Width="300"></asp:TextBox></td></tr>
        <tr><td>描述：</td><td><asp:TextBox ID="TxtDes" runat="server" Width="300" TextMode="MultiLine" Rows="3"></asp:TextBox></td></tr>
        <tr><td>列表页模板：</td><td><asp:TextBox ID="templatelist" runat="server" Width="300"></asp:TextBox> （留空用默认模板）</td></tr>
        <tr><td>文章页模板：</td><td><asp:TextBox ID="templateart" runat="server" Width="300"></asp:TextBox> （留空用默认模板）</td></tr>
        <tr><td></td><td><asp:Button ID="BtnSave" runat="server" Text="保存" OnClick="BtnSave_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
