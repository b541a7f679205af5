<%@ WebHandler Language="C#" CodeBehind="AddMsg.ashx.cs" Class="CALRELIO.Web.Service.AddMsg" %>
