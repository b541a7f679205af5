/*
 * Builds a payment request for Alipay's trade service on every load, postbacks included. The order
 * number, price and receiver name come from the query string; every other parameter is a constant.
 * All parameters go into a sorted dictionary. Com.Alipay.Submit.BuildRequest turns them into HTML
 * using the "get" method and a "确认" button label, and the page writes that HTML into the response.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using CALRELIO.BLL;


namespace CALRELIO.Web.alipay
{
    public partial class alipay : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //******************支付宝即时到账交易接口接口基本参数配置********************
            //签约合作身份者id，以2088开头的16位纯数字
            string partner = "YOUR_PARTNER_ID";

            //签约支付宝账号或卖家支付宝帐户
            string seller_email = "seller@shop.example";

            //编码格式 UTF-8
            //必填
            string _input_charset = "utf-8";

            //服务类型
            //必填
            string service = "create_partner_trade_by_buyer";

            //支付类型
            //必填
            string payment_type = "1";

            //异步通知接口
            //必填
            string notify_url = "/html/15_39.html";

            //完成转账后跳转页面接口
            //必填
            string return_url = "/html/15_39.html";
            //订单号
            //必填
            string out_trade_no = Request.QueryString["number"];

            //商品名称
            //必填
            string subject ="充值";

            //价格
            //必填
            string price = Request.QueryString["price"];

            //数量
            //必填
            string quantity = "1";

            //物流配送费
            //非必填  default：0.00
            string logistics_fee = "0.00";

            //物流方式
            //必填
            //三个值可选：POST（平邮）、EXPRESS（快递）、EMS（EMS）
            string logistics_type = "EXPRESS";

            //物流支付方式
            //必填
            //两个值可选：SELLER_PAY（卖家承担运费）、BUYER_PAY（买家承担运费）
            string logistics_payment = "SELLER_PAY";

            //商品描述
            //非必填
            string body = "产品充值";

            //商品展示地址
            //必填
            string show_url = "http://www.baidu.com";


            //收货人姓名
            //非必填
            string receive_name = Request.QueryString["name"];

            //收货人地址
            //非必填
            string receive_address = "无需收货";

            //收货人邮编
            //非必填
            string receive_zip = "123456";

            //收货人电话号码
            //非必填
            string receive_phone = "0555-1234567";

            //收货人手机号码
            //非必填
            string receive_mobile = "";
            //********************************************************************************


            //把请求参数打包成数组
            SortedDictionary<string, string> sParaTemp = new SortedDictionary<string, string>();
            // SortedDictionary keeps keys sorted, so BuildRequest sees them in key order, not in
            // the order added. Add throws on a repeated key, so each key appears once.
            sParaTemp.Add("partner", partner);
            sParaTemp.Add("seller_email", seller_email);
            sParaTemp.Add("_input_charset", _input_charset);
            sParaTemp.Add("service", service);
            sParaTemp.Add("payment_type", payment_type);
            sParaTemp.Add("notify_url", notify_url);
            sParaTemp.Add("return_url", return_url);
            // A missing query parameter yields null here, and Add accepts a null value. So a
            // request without number, price or name still reaches BuildRequest.
            sParaTemp.Add("out_trade_no", out_trade_no);
            sParaTemp.Add("subject", subject);
            // The price is passed on as the raw query text, without parsing or formatting.
            sParaTemp.Add("price", price);
            sParaTemp.Add("quantity", quantity);
            sParaTemp.Add("logistics_fee", logistics_fee);
            sParaTemp.Add("logistics_type", logistics_type);
            sParaTemp.Add("logistics_payment", logistics_payment);
            sParaTemp.Add("body", body);
            sParaTemp.Add("show_url", show_url);
            sParaTemp.Add("receive_name", receive_name);
            sParaTemp.Add("receive_address", receive_address);
            sParaTemp.Add("receive_zip", receive_zip);
            sParaTemp.Add("receive_phone", receive_phone);
            sParaTemp.Add("receive_mobile", receive_mobile);

            //构造函数，生成请求URL
            string sHtmlText = Com.Alipay.Submit.BuildRequest(sParaTemp, "get", "确认");
            // The returned HTML is written as-is after whatever the page has already rendered.
            Response.Write(sHtmlText);
        }
    }
}
