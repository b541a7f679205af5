<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="jiami.cs" Inherits="CALRELIO.Web.jiami" %>
