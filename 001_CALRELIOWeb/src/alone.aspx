<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Alone.aspx.cs" Inherits="CALRELIO.Web.Alone" %>
