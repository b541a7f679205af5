<%@ WebHandler Language="C#" CodeBehind="User_Reg_Check.ashx.cs" Class="CALRELIO.Web.Service.User_Reg_Check" %>
