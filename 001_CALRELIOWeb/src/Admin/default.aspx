<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="CALRELIO.Web.Admin._default" %>
<html>
<head>
    <meta charset="utf-8" />
    <title>网站管理系统</title>
    <script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
