/*
 * Reads the current request URL. GetUrl returns the path without the query, GetUrlParam returns
 * the raw query including its leading '?', and GetUrlParamArr splits that query into a dictionary
 * of raw name/value strings.
 */
using System;
using System.Web;
using System.Collections.Generic;

namespace CALRELIO.Assist
{
    /// <summary>
    /// Url 类
    /// </summary>
    public class Url
    {
        /// <summary>
        /// 获取当前URL
        /// </summary>
        /// <returns></returns>
        public static string GetUrl()
        {
            return System.Web.HttpContext.Current.Request.Url.AbsolutePath;
        }

        /// <summary>
        /// 获取当前URL 参数
        /// </summary>
        /// <returns></returns>
        public static string GetUrlParam()
        {
            return System.Web.HttpContext.Current.Request.Url.Query;
        }
        
        /// <summary>
        /// 把当前URL 参数 处理到数组
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string,string> GetUrlParamArr()
        {
            string _Param = System.Web.HttpContext.Current.Request.Url.Query;
           Dictionary<string, string> paramArr = new Dictionary<string, string>();

            if (string.IsNullOrEmpty(_Param))
            {
                return paramArr;
            }
            else
            {
                // Drops the leading '?' that Url.Query carries whenever it is non-empty.
                string subParam = _Param.Substring(1, (_Param.Length - 1));

                foreach (string str in subParam.Split('&'))
                {
                    if (str.IndexOf('=') == -1)
                        continue;
                    // Splits at the first '=' only and does no URL decoding; a repeated name keeps
                    // its last value. Example: "?a=1&b=x=y&c&a=2" gives a → "2" and b → "x=y", and
                    // c is skipped.
                    paramArr[str.Substring(0, str.IndexOf('='))] = str.Substring((str.IndexOf('=') + 1), (str.Length - str.IndexOf('=') - 1));
                }
                return paramArr;
            } 

        }
    }
}
