<%@ Application Codebehind="Global.asax.cs" Inherits="CALRELIO.Web.Global" Language="C#" %>
