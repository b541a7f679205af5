<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Shop.aspx.cs" Inherits="CALRELIO.Web.Shop" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>购买</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>收货地址</h2>
        <p>姓名：<asp:TextBox ID="TxtName" runat="server"></asp:TextBox>
            性别：<asp:DropDownList ID="DropDownList1" runat="server">
                <asp:ListItem Value="男">男</asp:ListItem>
                <asp:ListItem Value="女">女</asp:ListItem>
            </asp:DropDownList>
            年龄：<asp:TextBox ID="Txtage" runat="server" Columns="4"></asp:TextBox>
            职业：<asp:TextBox ID="txtzhiye" runat="server"></asp:TextBox></p>
        <p>电话：<asp:TextBox ID="txtphone" runat="server"></asp:TextBox></p>
        <p>省：<asp:TextBox ID="txtsheng" runat="server" Columns="8"></asp:TextBox>
            市：<asp:TextBox ID="txtshi" runat="server" Columns="8"></asp:TextBox>
            县：<asp:TextBox ID="txtxian" runat="server" Columns="8"></asp:TextBox></p>
        <p>详细地址：<asp:TextBox ID="txtaddress" runat="server" Columns="50"></asp:TextBox></p>
        <p><asp:Button ID="BtnAddressOK" runat="server" Text="保存地址" OnClick="BtnAddressOK_Click" /></p>
        <h2>订单确认</h2>
        <p>收货人：<asp:Label ID="LblName" runat="server"></asp:Label></p>
        <p>收货地址：<asp:Label ID="LblAddress" runat="server"></asp:Label></p>
        <p>产品：<asp:Label ID="LblPro" runat="server"></asp:Label></p>
        <p>总价：<asp:Label ID="LblPrice" runat="server"></asp:Label></p>
        <p><asp:Button ID="Btnok" runat="server" Text="确认购买" OnClick="Btnok_Click" /></p>
    </form>
</body>
</html>
