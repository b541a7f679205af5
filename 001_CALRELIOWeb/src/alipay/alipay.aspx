<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="alipay.aspx.cs" Inherits="CALRELIO.Web.alipay.alipay" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>支付宝付款</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>请点击“确认”按钮，转到支付宝完成付款。</p>
    </form>
</body>
</html>
