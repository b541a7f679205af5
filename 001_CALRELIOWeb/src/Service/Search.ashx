<%@ WebHandler Language="C#" CodeBehind="Search.ashx.cs" Class="CALRELIO.Web.Service.Search" %>
