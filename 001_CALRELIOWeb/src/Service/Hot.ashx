<%@ WebHandler Language="C#" CodeBehind="Hot.ashx.cs" Class="CALRELIO.Web.Service.Hot" %>
