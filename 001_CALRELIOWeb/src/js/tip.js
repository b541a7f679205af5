// 提示框：MessageBox 输出的脚本调用 ShowSuccessTip / ShowFailTip / ShowLoadingTip
function ShowTip(msg, color) {
    var tip = document.getElementById("tip");
    if (!tip) {
        tip = document.createElement("div");
        tip.id = "tip";
        tip.style.cssText = "position:fixed;top:10px;left:50%;margin-left:-150px;width:300px;padding:8px;text-align:center;color:#fff;z-index:999";
        document.body.appendChild(tip);
    }
    tip.style.background = color;
    tip.innerHTML = msg.replace(/\n/g, "<br/>");
}
function ShowSuccessTip(msg) { ShowTip(msg, "#393"); }
function ShowFailTip(msg) { ShowTip(msg, "#c33"); }
function ShowLoadingTip(msg) { ShowTip(msg, "#369"); }
