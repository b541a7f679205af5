<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PasswordChange.aspx.cs" Inherits="CALRELIO.Web.Admin.PasswordChange" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>修改密码</title>
    <script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <h3>修改密码</h3>
    <table>
        <tr><td>原密码：</td><td><asp:TextBox ID="TxtPWY" runat="server" TextMode="Password"></asp:TextBox></td></tr>
        <tr><td>新密码：</td><td><asp:TextBox ID="TxtPW1" runat="server" TextMode="Password"></asp:TextBox></td></tr>
        <tr><td>确认新密码：</td><td><asp:TextBox ID="TxtPW2" runat="server" TextMode="Password"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="BtnSave" runat="server" Text="保存" OnClick="BtnSave_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
