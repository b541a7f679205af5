<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="List.aspx.cs" Inherits="CALRELIO.Web.Admin.audit.List" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>店铺审核</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<h3>等待审核的店铺</h3>
<p><a href="List_Sotre.aspx">已审核的店铺</a> | <asp:LinkButton ID="LinkButton2" runat="server" OnClientClick="var c=document.querySelectorAll('input[name$=DeleteThis]');for(var i=0;i<c.length;i++)c[i].checked=true;return false;">全选</asp:LinkButton></p>
<asp:GridView ID="gridView" runat="server" AutoGenerateColumns="False" DataKeyNames="id" AllowPaging="True" PageSize="20" EmptyDataText="没有记录"
 OnPageIndexChanging="gridView_PageIndexChanging" OnRowCreated="gridView_OnRowCreated" OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
<Columns>
<asp:TemplateField HeaderText="选择">
<HeaderTemplate><asp:CheckBox ID="CheckAll" runat="server" OnCheckedChanged="CheckAll_CheckedChanged" onclick="var c=document.querySelectorAll('input[name$=DeleteThis]');for(var i=0;i<c.length;i++)c[i].checked=this.checked;" /></HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="id" HeaderText="编号" />
<asp:BoundField DataField="userid" HeaderText="会员编号" />
<asp:BoundField DataField="name" HeaderText="店铺名称" />
<asp:BoundField DataField="position" HeaderText="店铺地址" />
<asp:BoundField DataField="business" HeaderText="联系电话" />
<asp:HyperLinkField HeaderText="操作" Text="审核" DataNavigateUrlFields="userid" DataNavigateUrlFormatString="Modify.aspx?id={0}" />
<asp:TemplateField Visible="false"><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="Delete" Text="删除" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" OnClientClick="return confirm('你确认要删除吗')" /></p>
</form>
</body>
</html>
