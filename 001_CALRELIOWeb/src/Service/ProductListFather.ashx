<%@ WebHandler Language="C#" CodeBehind="ProductListFather.ashx.cs" Class="CALRELIO.Web.Service.ProductListFather" %>
