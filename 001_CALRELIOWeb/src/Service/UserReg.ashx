<%@ WebHandler Language="C#" CodeBehind="UserReg.ashx.cs" Class="CALRELIO.Web.Service.UserReg" %>
