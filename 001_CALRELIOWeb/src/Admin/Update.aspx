<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Update.aspx.cs" Inherits="CALRELIO.Web.Admin.WebInfo_Up" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>网站信息</title>
    <script type="text/javascript" src="/js/tip.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <h3>网站信息</h3>
    <table>
        <tr><td>网站LOGO：</td><td><asp:Image ID="ImgLogo" runat="server" AlternateText="LOGO" /><br />
            <asp:FileUpload ID="FULogo" runat="server" /> <asp:Button ID="BtnUpLogo" runat="server" Text="上传LOGO" OnClick="BtnUpLogo_Click" /></td></tr>
        <tr><td>网站图标：</td><td><asp:FileUpload ID="FUIco" runat="server" /> <asp:Button ID="BtnIco" runat="server" Text="上传图标" OnClick="BtnIco_Click" /> （ico 文件）</td></tr>
        <tr><td>首页名称：</td><td><asp:TextBox ID="txtWebName" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>网站名称：</td><td><asp:TextBox ID="TxtSiteName" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>公司名称：</td><td><asp:TextBox ID="TxtCompanyName" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>电子邮箱：</td><td><asp:TextBox ID="TxtEmail" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>手机：</td><td><asp:TextBox ID="TxtPhone" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>电话：</td><td><asp:TextBox ID="TxtAllPhone" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>邮编：</td><td><asp:TextBox ID="TxtPost" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>地址：</td><td><asp:TextBox ID="TxtAddress" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>QQ：</td><td><asp:TextBox ID="TxtQQ" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>网站描述：</td><td><asp:TextBox ID="TxtDes" runat="server" Width="400" TextMode="MultiLine" Rows="3"></asp:TextBox></td></tr>
        <tr><td>关键词：</td><td><asp:TextBox ID="TxtKeywords" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>备案信息：</td><td><asp:TextBox ID="TxtRecode" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>版权信息：</td><td><asp:TextBox ID="TxtCopyright" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>模板：</td><td><asp:TextBox ID="TxtTemplate" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>页尾语：</td><td><asp:TextBox ID="txturl" runat="server" Width="400"></asp:TextBox><asp:TextBox ID="TxtFootWords" runat="server" Visible="false"></asp:TextBox></td></tr>
        <tr><td>营销信息：</td><td><asp:TextBox ID="TxtYingXiao" runat="server" Width="400" TextMode="MultiLine" Rows="3"></asp:TextBox></td></tr>
        <tr><td>热门搜索：</td><td><asp:TextBox ID="TxtHotSearch" runat="server" Width="400"></asp:TextBox> （用 | 分隔）</td></tr>
        <tr><td></td><td><asp:Button ID="BtnSave" runat="server" Text="保存" OnClick="BtnSave_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
