<%@ WebHandler Language="C#" CodeBehind="Order.ashx.cs" Class="CALRELIO.Web.Service.Order" %>
