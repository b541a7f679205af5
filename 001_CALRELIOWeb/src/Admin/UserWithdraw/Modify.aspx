<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Modify.aspx.cs" Inherits="CALRELIO.Web.Admin.UserWithdraw.Modify" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>处理提现</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<h3>处理提现</h3>
<table>
<tr><td>编号：</td><td><asp:Label ID="lblid" runat="server" /></td></tr>
<tr><td>用户名：</td><td><asp:Label ID="lblname" runat="server" /></td></tr>
<tr><td>真实姓名：</td><td><asp:Label ID="lblUserReadName" runat="server" /></td></tr>
<tr><td>银行：</td><td><asp:Label ID="Lblbandkname" runat="server" /></td></tr>
<tr><td>开户行：</td><td><asp:Label ID="lblUserBankKaiHu" runat="server" /></td></tr>
<tr><td>卡号：</td><td><asp:Label ID="LblUserCardId" runat="server" /></td></tr>
<tr><td>提现金额：</td><td><asp:Label ID="lblmoney" runat="server" /></td></tr>
<tr><td>手续费：</td><td><asp:TextBox ID="Txtshouxu" runat="server" Text="0" /> 元（整数）</td></tr>
<tr><td>备注：</td><td><asp:TextBox ID="txtmsg" runat="server" TextMode="MultiLine" Rows="3" Columns="40" /></td></tr>
<tr><td></td><td><asp:Button ID="BtnSave" runat="server" Text="确认提现" OnClick="BtnSave_Click" /></td></tr>
</table>
<p><a href="List.aspx">返回提现申请</a></p>
</form>
</body>
</html>
