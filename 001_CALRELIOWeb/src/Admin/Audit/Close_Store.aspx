<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Close_Store.aspx.cs" Inherits="CALRELIO.Web.Admin.Audit.Close_Store" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>关闭店铺</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
