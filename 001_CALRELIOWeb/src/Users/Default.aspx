<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="CALRELIO.Web.Users.Default" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>会员中心</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>会员中心</h1>
        <ul>
            <li><a href="Menu_Add.aspx">添加菜单</a></li>
            <li><a href="/Admin/Logout.aspx">退出登录</a></li>
        </ul>
    </form>
</body>
</html>
