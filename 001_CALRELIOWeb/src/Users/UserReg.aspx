<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserReg.aspx.cs" Inherits="CALRELIO.Web.Users.UserReg" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>会员注册</title>
    <script type="text/javascript" src="/js/tip.js"></script>
    <script type="text/javascript">
        function get(url, data, done) {
            var x = new XMLHttpRequest();
            x.open("POST", url, true);
            x.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            x.onload = function () { done(x.responseText); };
            x.send(data);
        }
        function val(id) { return encodeURIComponent(document.getElementById(id).value); }
        function checkName() {
            get("/Service/User_Reg_Check.ashx", "name=" + val("name"), function (r) {
                if (r == "1") ShowFailTip("用户名已被注册。");
                else if (r == "0") ShowSuccessTip("用户名可以使用。");
                else ShowFailTip("请填写用户名。");
            });
        }
        function reg() {
            if (document.getElementById("pass").value != document.getElementById("pass2").value) { ShowFailTip("两次输入的密码不一致。"); return false; }
            ShowLoadingTip("正在注册……");
            get("/Service/UserReg.ashx", "name=" + val("name") + "&pass=" + val("pass") + "&email=" + val("email"), function (r) {
                if (r == "1") window.location = "MailValidation.aspx?name=" + val("name") + "&email=" + val("email");
                else ShowFailTip("注册失败，用户名已被注册或填写不完整。");
            });
            return false;
        }
    </script>
</head>
<body>
    <h1>会员注册</h1>
    <form onsubmit="return reg();">
        <p>用户名：<input id="name" name="name" onblur="checkName()" /></p>
        <p>密码：<input id="pass" name="pass" type="password" /></p>
        <p>确认密码：<input id="pass2" type="password" /></p>
        <p>邮箱：<input id="email" name="email" /></p>
        <p><input type="submit" value="注册" /> <a href="login.aspx">已有账号，登录</a></p>
    </form>
</body>
</html>
