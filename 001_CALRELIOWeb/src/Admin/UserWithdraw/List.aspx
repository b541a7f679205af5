<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="List.aspx.cs" Inherits="CALRELIO.Web.Admin.UserWithdraw.List" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>会员提现</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="lblAdd" runat="server" Text="会员提现申请" /></h3>
<p><asp:LinkButton ID="LinkButton2" runat="server" OnClientClick="var c=document.querySelectorAll('input[name$=DeleteThis]');for(var i=0;i<c.length;i++)c[i].checked=true;return false;">全选</asp:LinkButton></p>
<asp:GridView ID="gridView" runat="server" AutoGenerateColumns="False" DataKeyNames="id" AllowPaging="True" PageSize="20" EmptyDataText="没有记录"
 OnPageIndexChanging="gridView_PageIndexChanging" OnRowCreated="gridView_OnRowCreated" OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
<Columns>
<asp:TemplateField HeaderText="选择">
<HeaderTemplate><asp:CheckBox ID="CheckAll" runat="server" OnCheckedChanged="CheckAll_CheckedChanged" onclick="var c=document.querySelectorAll('input[name$=DeleteThis]');for(var i=0;i<c.length;i++)c[i].checked=this.checked;" /></HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="id" HeaderText="编号" />
<asp:BoundField DataField="username" HeaderText="用户名" />
<asp:BoundField DataField="UserReadName" HeaderText="真实姓名" />
<asp:BoundField DataField="bandkname" HeaderText="银行" />
<asp:BoundField DataField="UserCardId" HeaderText="卡号" />
<asp:BoundField DataField="money" HeaderText="提现金额" />
<asp:BoundField DataField="poundage" HeaderText="手续费" />
<asp:BoundField DataField="states" HeaderText="状态" />
<asp:BoundField DataField="moneyTrue" HeaderText="实际到账" />
<asp:BoundField DataField="returntime" HeaderText="处理时间" />
<asp:HyperLinkField HeaderText="操作" Text="处理" DataNavigateUrlFields="id" DataNavigateUrlFormatString="Modify.aspx?id={0}" />
<asp:TemplateField Visible="false"><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="Delete" Text="删除" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" OnClientClick="return confirm('你确认要删除吗')" /></p>
</form>
</body>
</html>
