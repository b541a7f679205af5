<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="List.aspx.cs" Inherits="CALRELIO.Web.Admin.Users.List" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>会员管理</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<h3>会员列表</h3>
<p><asp:LinkButton ID="LinkButton2" runat="server" OnClientClick="var c=document.querySelectorAll('input[name$=DeleteThis]');for(var i=0;i<c.length;i++)c[i].checked=true;return false;">全选</asp:LinkButton></p>
<asp:GridView ID="gridView" runat="server" AutoGenerateColumns="False" DataKeyNames="id" AllowPaging="True" PageSize="20" EmptyDataText="没有记录"
 OnPageIndexChanging="gridView_PageIndexChanging" OnRowCreated="gridView_OnRowCreated" OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
<Columns>
<asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="id" HeaderText="编号" />
<asp:BoundField DataField="Names" HeaderText="用户名" />
<asp:BoundField DataField="NikeNames" HeaderText="昵称" />
<asp:BoundField DataField="Email" HeaderText="邮箱" />
<asp:BoundField DataField="Addtime" HeaderText="注册时间" />
</Columns>
</asp:GridView>
<p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" OnClientClick="return confirm('你确认要删除吗')" /></p>
</form>
</body>
</html>
