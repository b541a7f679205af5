<%@ WebHandler Language="C#" CodeBehind="Error.ashx.cs" Class="CALRELIO.Web.Service.Error" %>
