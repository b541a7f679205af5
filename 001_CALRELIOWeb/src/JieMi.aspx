<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="JieMi.aspx.cs" Inherits="CALRELIO.Web.JieMi" %>
