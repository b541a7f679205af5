/*
 * Builds the HTML form that submits a signed request to the Alipay gateway. BuildRequest first
 * calls BuildRequestPara, which drops empty values and any existing sign or sign_type. It joins
 * the remaining pairs as key=value with & in sorted key order and passes that string to
 * AlipayMD5.Sign with Config.Key and Config.Input_charset. The form then carries each kept pair
 * plus sign and sign_type as hidden inputs.
 */
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace Com.Alipay
{
    /// <summary>
    /// 类名：Submit
    /// 功能：构造支付宝接口请求
    /// 详细：把请求参数签名后生成提交给支付宝网关的表单
    /// </summary>
    public class Submit
    {
        //支付宝网关地址
        private static string GATEWAY = "https://mapi.alipay.com/gateway.do?_input_charset=" + Config.Input_charset;

        /// <summary>
        /// 生成要请求给支付宝的参数数组：去掉空值与签名参数，再加上签名结果与签名方式
        /// </summary>
        /// <param name="sParaTemp">请求前的参数数组（已按参数名排序）</param>
        /// <returns>要请求的参数数组</returns>
        private static Dictionary<string, string> BuildRequestPara(SortedDictionary<string, string> sParaTemp)
        {
            Dictionary<string, string> sPara = new Dictionary<string, string>();
            StringBuilder prestr = new StringBuilder();
            // The SortedDictionary gives a stable key order: {b=2, a=1, c=""} yields "a=1&b=2".
            foreach (KeyValuePair<string, string> temp in sParaTemp)
            {
                // Keys are lower-cased before the check, so "SIGN" or "Sign_Type" is also dropped.
                if (temp.Key.ToLower() != "sign" && temp.Key.ToLower() != "sign_type" && !string.IsNullOrEmpty(temp.Value))
                {
                    sPara.Add(temp.Key, temp.Value);
                    prestr.Append(prestr.Length == 0 ? "" : "&").Append(temp.Key + "=" + temp.Value);
                }
            }
            // sign is computed before sign_type is added, so neither one is part of the signed
            // string.
            sPara.Add("sign", AlipayMD5.Sign(prestr.ToString(), Config.Key, Config.Input_charset));
            sPara.Add("sign_type", Config.Sign_type);
            return sPara;
        }

        /// <summary>
        /// 建立请求，以表单HTML形式构造
        /// </summary>
        /// <param name="sParaTemp">请求参数数组</param>
        /// <param name="strMethod">提交方式：post 或 get</param>
        /// <param name="strButtonValue">确认按钮显示文字</param>
        /// <returns>提交表单HTML文本</returns>
        public static string BuildRequest(SortedDictionary<string, string> sParaTemp, string strMethod, string strButtonValue)
        {
            Dictionary<string, string> dicPara = BuildRequestPara(sParaTemp);

            StringBuilder sbHtml = new StringBuilder();
            // The method is lower-cased and trimmed, so " POST" becomes "post".
            sbHtml.Append("<form id='alipaysubmit' name='alipaysubmit' action='" + GATEWAY + "' method='" + strMethod.ToLower().Trim() + "'>");
            foreach (KeyValuePair<string, string> temp in dicPara)
            {
                // Values are attribute-encoded, so a quote or & inside a value does not break the
                // markup.
                sbHtml.Append("<input type='hidden' name='" + temp.Key + "' value='" + HttpUtility.HtmlAttributeEncode(temp.Value) + "'/>");
            }
            sbHtml.Append("<input type='submit' value='" + strButtonValue + "'></form>");
            return sbHtml.ToString();
        }
    }
}
