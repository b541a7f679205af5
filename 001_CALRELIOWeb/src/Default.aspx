<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Index_Static.aspx.cs" Inherits="CALRELIO.Web.Default" %>
