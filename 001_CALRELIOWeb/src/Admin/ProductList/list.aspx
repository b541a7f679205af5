<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="list.aspx.cs" Inherits="CALRELIO.Web.Admin.ProductList.List" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>产品分类</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<h3>产品分类</h3>
<p><a href="Add.aspx">添加分类</a> | <asp:LinkButton ID="LinkButton2" runat="server" OnClientClick="var c=document.querySelectorAll('input[name$=DeleteThis]');for(var i=0;i<c.length;i++)c[i].checked=true;return false;">全选</asp:LinkButton></p>
<asp:GridView ID="gridView" runat="server" AutoGenerateColumns="False" DataKeyNames="id" AllowPaging="True" PageSize="20" EmptyDataText="没有记录"
 OnPageIndexChanging="gridView_PageIndexChanging" OnRowCreated="gridView_OnRowCreated" OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
<Columns>
<asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="id" HeaderText="编号" />
<asp:BoundField DataField="name" HeaderText="分类名称" />
<asp:BoundField DataField="fatherid" HeaderText="上级分类" />
<asp:BoundField DataField="orders" HeaderText="排序" />
<asp:HyperLinkField HeaderText="操作" Text="修改" DataNavigateUrlFields="id" DataNavigateUrlFormatString="Modify.aspx?id={0}" />
<asp:TemplateField Visible="false"><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="Delete" Text="删除" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" OnClientClick="return confirm('你确认要删除吗')" /></p>
</form>
</body>
</html>
