<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="CALRELIO.Web.Admin.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>网站管理系统 - 管理员登录</title>
    <script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <h2>网站管理系统 - 管理员登录</h2>
    <table>
        <tr><td>用户名：</td><td><asp:TextBox ID="txtUsername" runat="server" MaxLength="30"></asp:TextBox></td></tr>
        <tr><td>密码：</td><td><asp:TextBox ID="txtPass" runat="server" TextMode="Password" MaxLength="30"></asp:TextBox></td></tr>
        <tr><td>验证码：</td><td><asp:TextBox ID="CheckCode" runat="server" MaxLength="4" Width="60"></asp:TextBox>
            <img src="CheckCode.ashx" alt="验证码" title="看不清？点击换一张" style="vertical-align:middle;cursor:pointer" onclick="this.src='CheckCode.ashx?'+new Date().getTime()" /></td></tr>
        <tr><td></td><td><asp:ImageButton ID="btnLogin" runat="server" AlternateText="登录" OnClick="btnLogin_Click1"
                ImageUrl="data:image/svg+xml,%3Csvg xmlns='http://www.w3.org/2000/svg' width='64' height='26'%3E%3Crect width='64' height='26' rx='3' fill='%23369'/%3E%3Ctext x='32' y='18' font-size='14' fill='%23fff' text-anchor='middle'%3E登录%3C/text%3E%3C/svg%3E" />
            <asp:Label ID="lblMsg" runat="server" ForeColor="Red"></asp:Label></td></tr>
    </table>
    </form>
</body>
</html>
