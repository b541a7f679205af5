/*
 * Computes and checks MD5 signatures: the key is appended to the string to be signed, the result
 * is hashed as bytes in the given charset, and the hash is written as lowercase hex. Verify signs
 * the same input again and compares the result with the supplied signature.
 */
using System.Linq;
using System.Web;
using System.Text;
using System.Security.Cryptography;

namespace Com.Alipay
{
    /// <summary>
    /// 类名：MD5
    /// 功能：签名类
    /// 详细：MD5加密
    /// </summary>
    public sealed class AlipayMD5
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AlipayMD5() { }

        #region 类方法

        #region 签名字符串

        /// <summary>
        /// 签名字符串
        /// </summary>
        /// <param name="prestr">需要签名的字符串</param>
        /// <param name="key">私钥</param>
        /// <param name="_input_charset">编码格式</param>
        /// <returns>签名结果</returns>
        public static string Sign(string prestr, string key, string _input_charset)
        {
            StringBuilder sb = new StringBuilder(32);

            prestr = prestr + key;

            MD5 md5 = new MD5CryptoServiceProvider();
            // The charset name must be one Encoding.GetEncoding accepts, such as "utf-8", or it
            // throws.
            byte[] t = md5.ComputeHash(System.Text.Encoding.GetEncoding(_input_charset).GetBytes(prestr));
            for (int i = 0; i < t.Length; i++)
            {
                // Each byte becomes two hex digits: 0x0a formats as "a" and is padded to "0a",
                // which gives 32 characters for the 16-byte hash.
                sb.Append(t[i].ToString("x").PadLeft(2, '0'));
            }

            return sb.ToString();
        }
        #endregion

        #region 验证签名

        /// <summary>
        /// 验证签名
        /// </summary>
        /// <param name="prestr">需要签名的字符串</param>
        /// <param name="sign">签名结果</param>
        /// <param name="key">私钥</param>
        /// <param name="_input_charset">编码格式</param>
        /// <returns>验证结果</returns>
        public static bool Verify(string prestr, string sign, string key, string _input_charset)
        {
            string mysign = Sign(prestr, key, _input_charset);
            // The comparison is exact and case-sensitive, so an uppercase hex signature does not
            // match.
            if (mysign == sign)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #endregion
    }
}
