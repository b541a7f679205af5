<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="login.aspx.cs" Inherits="CALRELIO.Web.Users.login" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>会员登录</title>
    <script type="text/javascript" src="/js/tip.js"></script>
    <script type="text/javascript">
        function login() {
            var x = new XMLHttpRequest();
            x.open("POST", "/Service/userlogin.ashx", true);
            x.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            x.onload = function () {
                if (x.responseText == "1") window.location = "Default.aspx";
                else if (x.responseText == "0") ShowFailTip("请填写用户名和密码。");
                else ShowFailTip("用户名或密码错误。");
            };
            x.send("name=" + encodeURIComponent(document.getElementById("name").value) + "&pass=" + encodeURIComponent(document.getElementById("pass").value));
            return false;
        }
    </script>
</head>
<body>
    <h1>会员登录</h1>
    <form onsubmit="return login();">
        <p>用户名：<input id="name" name="name" /></p>
        <p>密码：<input id="pass" name="pass" type="password" /></p>
        <p><input type="submit" value="登录" /> <a href="UserReg.aspx">注册</a></p>
    </form>
</body>
</html>
