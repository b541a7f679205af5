<%@ WebHandler Language="C#" CodeBehind="userlogin.ashx.cs" Class="CALRELIO.Web.Service.userlogin" %>
