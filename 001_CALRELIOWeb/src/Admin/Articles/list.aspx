<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="List.aspx.cs" Inherits="CALRELIO.Web.Admin.Articles.List" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>文章列表</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="Add.aspx">添加文章</a> | <a href="List_Dan.aspx">单页</a> | <a href="List_Duan.aspx">片段</a></p>
<p>栏目：<asp:DropDownList ID="DDLSearch" runat="server" />
<asp:Button ID="BtnSearchID" runat="server" Text="按栏目筛选" OnClick="BtnSearchID_Click" />
标题：<asp:TextBox ID="txtSKeyword" runat="server" />
<asp:Button ID="BtnSearchKey" runat="server" Text="搜索" OnClick="BtnSearchKey_Click" />
<asp:LinkButton ID="LinkButton2" runat="server" OnClick="btnDelete_Click">删除选中</asp:LinkButton></p>
<asp:GridView ID="gridView" runat="server" AutoGenerateColumns="false" DataKeyNames="id" AllowPaging="true" PageSize="20"
    OnPageIndexChanging="gridView_PageIndexChanging" OnRowCreated="gridView_OnRowCreated"
    OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
<Columns>
<asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="id" HeaderText="编号" />
<asp:BoundField DataField="title" HeaderText="标题" />
<asp:BoundField DataField="menuid" HeaderText="栏目" />
<asp:BoundField DataField="addtime" HeaderText="添加时间" />
<asp:HyperLinkField DataNavigateUrlFields="id" DataNavigateUrlFormatString="Modify.aspx?id={0}" Text="修改" />
<asp:TemplateField Visible="false"><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete">删除</asp:LinkButton></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" /></p>
</form>
</body>
</html>
