<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="List_Duan.aspx.cs" Inherits="CALRELIO.Web.Admin.Articles.List_Duan" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>片段列表</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="Add.aspx?type=4">添加片段</a></p>
<asp:GridView ID="gridView" runat="server" AutoGenerateColumns="false" DataKeyNames="id" AllowPaging="true" PageSize="20"
    OnPageIndexChanging="gridView_PageIndexChanging" OnRowCreated="gridView_OnRowCreated"
    OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
<Columns>
<asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="id" HeaderText="编号" />
<asp:BoundField DataField="title" HeaderText="标题" />
<asp:BoundField DataField="addtime" HeaderText="添加时间" />
<asp:HyperLinkField DataNavigateUrlFields="id" DataNavigateUrlFormatString="Modify.aspx?id={0}" Text="修改" />
<asp:TemplateField Visible="false"><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete">删除</asp:LinkButton></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" /></p>
</form>
</body>
</html>
