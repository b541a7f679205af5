<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="List.aspx.cs" Inherits="CALRELIO.Web.Admin.Slide_Manage" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>幻灯片管理</title>
<script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="List.aspx">幻灯片</a> | <a href="List.aspx?type=2">图片广告</a> | <asp:Label ID="lblAdd" runat="server" /> |
<asp:LinkButton ID="LinkButton2" runat="server" OnClick="btnDelete_Click">删除选中</asp:LinkButton></p>
<asp:GridView ID="gridView" runat="server" AutoGenerateColumns="false" DataKeyNames="id" AllowPaging="true" PageSize="20"
    OnPageIndexChanging="gridView_PageIndexChanging" OnRowCreated="gridView_OnRowCreated"
    OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
<Columns>
<asp:TemplateField>
<HeaderTemplate><asp:CheckBox ID="CheckAll" runat="server" Text="全选" OnCheckedChanged="CheckAll_CheckedChanged"
    onclick="var c=document.getElementsByTagName('input');for(var i=0;i<c.length;i++)if(c[i].name.indexOf('DeleteThis')>0)c[i].checked=this.checked;" /></HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="id" HeaderText="编号" />
<asp:BoundField DataField="name" HeaderText="名称" />
<asp:BoundField DataField="pic" HeaderText="图片" />
<asp:BoundField DataField="url" HeaderText="链接" />
<asp:BoundField DataField="orders" HeaderText="排序" />
<asp:HyperLinkField DataNavigateUrlFields="id" DataNavigateUrlFormatString="Modify.aspx?id={0}" Text="修改" />
<asp:TemplateField Visible="false"><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete">删除</asp:LinkButton></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" /></p>
</form>
</body>
</html>
