<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Art_List.aspx.cs" Inherits="CALRELIO.Web.Art_List" %>
