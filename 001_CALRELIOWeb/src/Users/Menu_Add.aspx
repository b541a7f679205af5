<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Menu_Add.aspx.cs" Inherits="CALRELIO.Web.Users.Menu_Add" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>添加菜单</title>
    <script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h1>添加菜单</h1>
        <p>菜单名称：<asp:TextBox ID="TxtMenuName" runat="server"></asp:TextBox></p>
        <p>菜单类型：<asp:DropDownList ID="DDLMenu" runat="server">
            <asp:ListItem Value="1">文章列表型</asp:ListItem>
            <asp:ListItem Value="2">图片列表型</asp:ListItem>
            <asp:ListItem Value="3">单页文章型</asp:ListItem>
            <asp:ListItem Value="4">跳转链接</asp:ListItem>
        </asp:DropDownList></p>
        <p>关键字：<asp:TextBox ID="TxtMenuKeyWords" runat="server"></asp:TextBox></p>
        <p>描述：<asp:TextBox ID="TxtMenuDescription" runat="server" TextMode="MultiLine"></asp:TextBox></p>
        <p><asp:Button ID="BtnSave" runat="server" Text="保存" OnClick="BtnSave_Click" /></p>
    </form>
</body>
</html>
