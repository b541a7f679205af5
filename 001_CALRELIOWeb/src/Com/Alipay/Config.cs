/*
 * Holds Alipay account settings as static fields shared across the application. The static
 * constructor fills them once, before the first use of any member. Partner, Seller_email and Key
 * can be replaced at run time through their setters, which changes them for every later caller.
 * Input_charset and Sign_type only have getters, so their constructor values, utf-8 and MD5, stay
 * fixed.
 */
namespace Com.Alipay
{
    /// <summary>
    /// 类名：Config
    /// 功能：基础配置类
    /// 详细：设置帐户有关信息
    /// </summary>
    public class Config
    {
        #region 字段
        private static string partner = "";
        private static string seller_email = "";
        private static string key = "";
        private static string input_charset = "";
        private static string sign_type = "";

        #endregion

        /// <summary>
        /// Runs once per application domain; the values set here are what every caller sees until a
        /// setter overwrites them.
        /// </summary>
        static Config()
        {
            //↓↓↓↓↓↓↓↓↓↓请在这里配置您的基本信息↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓
            //合作身份者ID，签约账号，以2088开头由16位纯数字组成的字符串
            partner = "YOUR_PARTNER_ID";
            //收款支付宝账号，一般情况下收款账号就是签约账号
            seller_email = "seller@example.com";
            //交易安全校验码
            key = "YOUR_MD5_KEY";

            //↑↑↑↑↑↑↑↑↑↑请在这里配置您的基本信息↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑

            // 字符编码格式 目前支持 gbk 或 utf-8
            input_charset = "utf-8";
            //签名方式
            sign_type = "MD5";
        }

        public Config()
        {

        }

        #region 属性

        /// <summary>
        /// 获取或设置合作身份者ID
        /// </summary>
        public static string Partner
        {
            get { return partner; }
            set { partner = value; }
        }

        /// <summary>
        /// 获取或设置卖家支付宝帐户
        /// </summary>
        public static string Seller_email
        {
            get { return seller_email; }
            set { seller_email = value; }
        }

        /// <summary>
        /// 获取或设置交易安全校验码
        /// </summary>
        public static string Key
        {
            get { return key; }
            set { key = value; }
        }


        /// <summary>
        /// 获取字符编码格式
        /// </summary>
        public static string Input_charset
        {
            get { return input_charset; }
        }

        /// <summary>
        /// 获取签名方式
        /// </summary>
        public static string Sign_type
        {
            get { return sign_type; }
        }
        #endregion

    }
}
