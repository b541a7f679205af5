<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MailValidation.aspx.cs" Inherits="CALRELIO.Web.Users.MailValidation" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>邮箱验证</title>
    <script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <h1>邮箱验证</h1>
        <p>请填写邮件中的验证码：<asp:TextBox ID="txtcode" runat="server"></asp:TextBox>
        <asp:Button ID="btnok" runat="server" Text="验证" OnClick="btnok_Click" /></p>
    </form>
</body>
</html>
