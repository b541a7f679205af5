<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="List.aspx.cs" Inherits="CALRELIO.Web.Admin.WebConfig.List" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>水印设置</title>
    <script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <h3>水印设置</h3>
    <table>
        <tr><td>水印文字：</td><td><asp:TextBox ID="TxtThumbString" runat="server"></asp:TextBox>
            <asp:Button ID="BtnThumb" runat="server" Text="保存水印文字" OnClick="BtnThumb_Click" /></td></tr>
        <tr><td>上传图片加水印：</td><td><asp:DropDownList ID="DdlShuiYin" runat="server">
                <asp:ListItem Value="0">关闭</asp:ListItem>
                <asp:ListItem Value="1">开启</asp:ListItem>
            </asp:DropDownList>
            <asp:Button ID="BtnShuiYin" runat="server" Text="保存水印开关" OnClick="BtnShuiYin_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
