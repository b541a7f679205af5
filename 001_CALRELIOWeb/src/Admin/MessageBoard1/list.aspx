<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="List.aspx.cs" Inherits="CALRELIO.Web.Admin.MessageBoard.List" %>
<!DOCTYPE html>
<html>
<head runat="server">
<meta charset="utf-8" />
<title>留言管理</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<h3>留言管理</h3>
<p><a href="Add.aspx">添加留言</a></p>
<asp:GridView ID="gridView" runat="server" AutoGenerateColumns="False" DataKeyNames="id" AllowPaging="True" PageSize="20" EmptyDataText="没有记录"
 OnPageIndexChanging="gridView_PageIndexChanging" OnRowCreated="gridView_OnRowCreated" OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
<Columns>
<asp:TemplateField HeaderText="选择">
<HeaderTemplate><input type="checkbox" onclick="var c=document.querySelectorAll('input[name$=DeleteThis]');for(var i=0;i<c.length;i++)c[i].checked=this.checked;" /></HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="id" HeaderText="编号" />
<asp:BoundField DataField="msgtitle" HeaderText="标题" />
<asp:BoundField DataField="msg" HeaderText="内容" />
<asp:BoundField DataField="Addtimes" HeaderText="时间" />
<asp:TemplateField HeaderText="状态"><ItemTemplate><%# Convert.ToString(Eval("State")) == "1" ? "已回复" : "未回复" %></ItemTemplate></asp:TemplateField>
<asp:HyperLinkField HeaderText="查看" Text="查看" DataNavigateUrlFields="id" DataNavigateUrlFormatString="Show.aspx?id={0}" />
<asp:HyperLinkField HeaderText="回复" Text="回复" DataNavigateUrlFields="id" DataNavigateUrlFormatString="Modify.aspx?id={0}" />
<asp:TemplateField Visible="false"><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="False" CommandName="Delete" Text="删除" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" OnClientClick="return confirm('你确认要删除吗')" /></p>
</form>
</body>
</html>
