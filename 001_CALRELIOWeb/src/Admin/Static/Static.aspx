<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Static.aspx.cs" Inherits="CALRELIO.Web.Admin.Static.Static" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>静态生成</title>
    <script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <h3>静态生成</h3>
    <table>
        <tr><td>静态开关：</td><td><asp:DropDownList ID="DDLStatic" runat="server">
                <asp:ListItem Value="0">动态（关闭静态）</asp:ListItem>
                <asp:ListItem Value="1">静态（开启静态）</asp:ListItem>
            </asp:DropDownList>
            <asp:Button ID="BtnKAI" runat="server" Text="保存开关" OnClick="BtnKAI_Click" /></td></tr>
        <tr><td>一键生成：</td><td><asp:Button ID="btn_staticAll" runat="server" Text="静态生成" OnClick="btn_staticAll_Click" /> （首页、全部栏目、全部文章、订购、搜索、留言页）</td></tr>
        <tr><td>首页：</td><td><asp:Button ID="BtnStaticIndex" runat="server" Text="生成首页" OnClick="BtnStaticIndex_Click" /></td></tr>
        <tr><td>栏目：</td><td><asp:DropDownList ID="DDLMenu" runat="server"></asp:DropDownList>
            <asp:Button ID="BtnStaticMenu" runat="server" Text="生成栏目列表页" OnClick="BtnStaticMenu_Click" />
            <asp:Button ID="BtnStaticArtList" runat="server" Text="生成栏目文章" OnClick="BtnStaticArtList_Click" /></td></tr>
        <tr><td>全部栏目：</td><td><asp:Button ID="BtnMenuAll" runat="server" Text="生成全部栏目" OnClick="BtnMenuAll_Click" /></td></tr>
        <tr><td>全部文章：</td><td><asp:Button ID="BtnArtAll" runat="server" Text="生成全部文章" OnClick="BtnArtAll_Click" /></td></tr>
        <tr><td>其他页面：</td><td><asp:Button ID="BtnStaMessageBoard" runat="server" Text="生成留言页" OnClick="BtnStaMessageBoard_Click" />
            <asp:Button ID="BtnProductOrder" runat="server" Text="生成订购页" OnClick="BtnProductOrder_Click" />
            <asp:Button ID="btnSearch" runat="server" Text="生成搜索页" OnClick="btnSearch_Click" />
            <asp:Button ID="BtnReg" runat="server" Text="生成会员注册页" OnClick="BtnReg_Click" />
            <asp:Button ID="BtnLogin" runat="server" Text="生成会员登录页" OnClick="BtnLogin_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
