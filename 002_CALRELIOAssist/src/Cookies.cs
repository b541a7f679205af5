/*
 * Keeps the login identity in four separate path-wide cookies. Id and type are passed through
 * DESEncrypt.Encrypt, then URL-encoded, and live 60 minutes; name and an expiry stamp are only
 * URL-encoded and live 120 minutes. Readers reverse the same steps. LoginState requires all three
 * identity values, and the page base classes test it before reading Id and Type. Every method
 * works on HttpContext.Current, so calls are only valid inside a request; writes go to the
 * response, and deletes send an already-expired cookie with the same name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using CALRELIO.BLL;
using CALRELIO.Model;

namespace CALRELIO.Assist
{
    public class Cookies
    {
        #region 批处理

        /// <summary>
        /// 我资料的 Id
        /// </summary>
        /// <returns></returns>
        public static string Id()
        {
            // Read through GetCookie, so an absent cookie gives "0", not an empty string.
            return GetCookie("ids");//登录是写入 id
        }

        /// <summary>
        /// 当前用户类型 如果 admin 或者 user
        /// </summary>
        /// <returns></returns>
        public static string Type()
        {
            return GetCookie("types");
        }


        /// <summary>
        /// 用户名
        /// </summary>
        /// <returns></returns>
        public static string Name()
        {
            // Read without decryption, matching SetCookiesNo used at login; an absent cookie gives
            // "".
            return GetCookieNo("names");
        }


        /// <summary>
        /// 登录状态
        /// </summary>
        /// <returns></returns>
        public static bool LoginState()
        {

            // Name comes from GetCookieNo and is "" when absent, while Id and Type yield "0" when
            // absent and are "" only if their decrypted value is empty.
            if (Id() == "" || Name() == "" || Type() == "")
            {
                return false;
            }
            else
            {
                return true;
            }

        }



        /// <summary>
        /// 用户登录时写入 cookies 信息
        /// </summary>
        public static bool UserLogin(string Name, string ID, string Type)
        {
            // Browser.Cookies reflects the browser capability data for the request, not whether
            // the user has cookies switched on.
            if (HttpContext.Current.Request.Browser.Cookies)
            {
                try
                {
                    SetCookies("ids", ID);
                    SetCookiesNo("names", Name);
                    SetCookies("types", Type);
                    // The expiry stamp is one hour ahead, formatted as "yyyy/MM/dd HH:mm:ss" after
                    // the dashes are swapped for slashes; this class stores it but never reads it.
                    SetCookiesNo("exptime", DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss").Replace('-', '/'));
                    return true;
                }
                catch
                {
                    // Any exception while encrypting or adding cookies is reported as false;
                    // cookies added before the failure stay in the response.
                    return false;
                }


            }
            else
            {
                return false;
            }


        }

 

        /// <summary>
        /// 用户退出登录
        /// </summary> 
        public static bool UserOut()
        {
            try
            {
                // Each delete only queues an expired cookie in the response; the browser drops
                // them when it processes the reply.
                DeleteCookie("ids");
                DeleteCookie("names");
                DeleteCookie("types");
                DeleteCookie("exptime");
                return true;
            }
            catch
            {
                return false;
            }

        }

        #endregion

        #region 写入 cookies 方法

        /// <summary>
        /// 添加Cookies项
        /// </summary>
        /// <param name="CookieName">Cookie 名</param>
        /// <param name="values">Cooke 值 Value </param>
        /// <param name="Expires">Cookies 过期时间值， 单位 分钟 </param>
        public static void SetCookies(string CookieName, string values, int Expires)
        {
            HttpCookie Cookie = new HttpCookie(CookieName);
            Cookie.Path = "/";
            Cookie.Value = HttpUtility.UrlEncode(values, System.Text.Encoding.UTF8);
            // Expires is in minutes; zero or a negative value produces a cookie that is already
            // expired.
            Cookie.Expires = DateTime.Now.AddMinutes(Expires);
            HttpContext.Current.Response.Cookies.Add(Cookie);
        }


        /// <summary>
        /// 重载写入 Cookies 方法 SetCookies
        /// </summary>
        /// <param name="CookieName"></param>
        /// <param name="values"></param>
        public static void SetCookies(string CookieName, string values)
        {
            HttpCookie Cookie = new HttpCookie(CookieName);
            Cookie.Path = "/";
            // Encrypts first, then URL-encodes the cipher text so it is usable as a cookie value;
            // GetCookie undoes these steps in reverse order.
            Cookie.Value = HttpUtility.UrlEncode(DESEncrypt.Encrypt(values), System.Text.Encoding.UTF8);
            Cookie.Expires = DateTime.Now.AddMinutes(60);
            HttpContext.Current.Response.Cookies.Add(Cookie);
        }


        /// <summary>
        /// 重载写入 Cookies 方法 SetCookies   该COOKIE写入的值没有编码  可以直接读取为中文等
        /// </summary>
        /// <param name="CookieName"></param>
        /// <param name="values"></param>
        public static void SetCookiesNo(string CookieName, string values)
        {
            HttpCookie Cookie = new HttpCookie(CookieName);
            Cookie.Path = "/";
            // URL-encoded as UTF-8 but not encrypted, so GetCookieNo can read it back with only a
            // URL decode.
            Cookie.Value = HttpUtility.UrlEncode(values, System.Text.Encoding.UTF8);
            Cookie.Expires = DateTime.Now.AddMinutes(120);
            HttpContext.Current.Response.Cookies.Add(Cookie);
        }

        #endregion

        #region 读取 cookies 方法

        /// <summary>
        /// 读取某个Cookie
        /// </summary>
        /// <param name="CookieName"></param>
        public static string GetCookie(string CookieName)
        {
            // Decodes before decrypting, the reverse of SetCookies(name, value); the "0" default
            // applies only when the cookie is absent.
            if (HttpContext.Current.Request.Cookies[CookieName] != null)
                return DESEncrypt.Decrypt(HttpUtility.UrlDecode(HttpContext.Current.Request.Cookies[CookieName].Value));
            else
                return "0";
        }

        /// <summary>
        /// 读取没有编码的 Cookie
        /// </summary>
        /// <param name="CookieName"></param>
        /// <returns></returns>
        public static string GetCookieNo(string CookieName)
        {
            // An absent cookie gives "" here, unlike GetCookie's "0".
            if (HttpContext.Current.Request.Cookies[CookieName] != null)
                return System.Web.HttpUtility.UrlDecode(HttpContext.Current.Request.Cookies[CookieName].Value); 
            else
                return "";
        }
        

        #endregion

        #region 删除及修改

        /// <summary>
        /// 删除Cookie
        /// </summary>
        /// <param name="CookieName"></param>
        public static void DeleteCookie(string CookieName)
        {
            HttpCookie Cookie = new HttpCookie(CookieName);
            // Dated one day back so the browser discards its stored copy with the same name.
            Cookie.Expires = DateTime.Now.AddDays(-1);
            HttpContext.Current.Response.Cookies.Add(Cookie);

        }


        /// <summary>
        /// 修改Cookies 
        /// </summary>
        /// <param name="CookieName"></param>
        /// <returns></returns>
        public static bool UpDateCookie(string CookieName)
        {
            return false;
        }

        #endregion


        #region 储存 KV 到 Cookie数据库

        /// <summary>
        /// 储存一个字典 到 Cookie
        /// </summary>
        /// <param name="CookieName"></param> COOKIE NAME
        /// <param name="values"></param> 参数数值
        /// <param name="Expires"></param> 过期时间 单位 分钟 
        public static bool SetCookies(string CookieName, Dictionary<string, string> CookiesArray, int Expires)
        {
            // An empty dictionary writes nothing and returns false; a null dictionary throws on
            // Count.
            if (CookiesArray.Count > 0)
            {
                HttpCookie Cookie = new HttpCookie(CookieName);
                Cookie.Path = "/";
                 
                foreach (KeyValuePair<string, string> dicitem in CookiesArray)
                {
                   // Keys and values are each URL-encoded as UTF-8 before becoming sub-keys, e.g.
                   // key "城" with value "a b" is added as %e5%9f%8e with value a+b.
                   string DicKeyEnCode= HttpUtility.UrlEncode(dicitem.Key, System.Text.Encoding.UTF8);
                   string DicValueEnCode= HttpUtility.UrlEncode(dicitem.Value, System.Text.Encoding.UTF8);
                   Cookie.Values.Add(DicKeyEnCode,DicValueEnCode);
                }
                Cookie.Expires = DateTime.Now.AddMinutes(Expires);
                HttpContext.Current.Response.Cookies.Add(Cookie);
                return true;  
            }
            else
            {
                return false; 
            }

        }


        #endregion

    }
}
