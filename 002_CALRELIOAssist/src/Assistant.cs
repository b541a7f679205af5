/*
 * Static helpers for timestamps and codes. GetRandomCodeAndTime joins Unix seconds, the current
 * tick count and three random characters. GetUnixTime and OutSystemTime convert between now and
 * seconds since the local 1970 epoch. MenuType turns a numeric menu code into a display label.
 */
using CALRELIO.BLL;
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace CALRELIO.Assist
{
    #region 辅助函数 类
    /// <summary>
    /// 常用工具类
    /// </summary>
   public  sealed class Assistant
    {


        /// <summary>
        /// 生成随机编码
        /// </summary>
        /// <param name="CodeCount"></param>
        /// <returns></returns>
        private static string GetRandomCode(int CodeCount)
        {
            // Splitting on commas gives thirty-five single-character entries, and the digit 0 is
            // not among them.
            string allChar = "1,2,3,4,5,6,7,8,9,A,B,C,D,E,F,G,H,i,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z";
            string[] allCharArray = allChar.Split(new char[] { ',' });
            string randomCode = "";
            int temp = -1;
            Random rand = new Random();
            for (int i = 0; i < CodeCount; i++)
            {
                // From the second character on, a new generator is seeded with the previous index
                // times the loop counter times the low 32 bits of the current ticks; when the
                // previous index is 0 that seed is 0.
                if (temp != -1)
                {
                    rand = new Random(temp * i * unchecked((int)DateTime.Now.Ticks));
                }
                int t = rand.Next(allCharArray.Length);
                // Redraws until the index differs from the previous one, so the same character
                // never appears twice in a row.
                while (temp == t)
                {
                    t = rand.Next(allCharArray.Length);
                }
                temp = t;
                randomCode += allCharArray[t];
            }
            return randomCode;
        }


        #region 时间戳
        /// <summary>
        /// 获取 UnixTime 时间戳和 Ticks 计时器刻度
        /// </summary>
        /// <returns></returns>
        public static string GetRandomCodeAndTime()
        {  
            // No separators: the seconds digits, then the full tick count, then 3 random
            // characters, all in one string.
            return GetUnixTime() + OutTimeTicks() + GetRandomCode(3);
        }


        /// <summary>
        /// 获取系统时间转换为 UnixTime 格式
        /// </summary>
        /// <returns></returns>
        public static string GetUnixTime()
        {
            DateTime dt1970 = new DateTime(1970, 1, 1).ToLocalTime();
            // Round-tripping Now through ToString and Parse drops the sub-second part, so the
            // difference is a whole number of seconds expressed in 100-nanosecond ticks.
            string ticks = DateTime.Parse(DateTime.Now.ToString()).Subtract(dt1970).Ticks.ToString();
            // Dropping the last seven digits divides by ten million, turning ticks into seconds:
            // 900000000 ticks (90 s) gives "90".
            return ticks.Substring(0, ticks.Length - 7).ToString();
        }


        /// <summary>
        /// 获取系统时间戳精确化到秒
        /// </summary>
        /// <returns></returns>
        public static string GetSystemTime()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 输出格式化系统时间
        /// </summary>
        /// <param name="timestring"></param>
        /// <returns></returns>
        public static string OutSystemTime(string timestring)
        {

            try
            {
                DateTime dtStart = new DateTime(1970, 1, 1).ToLocalTime();
                // Appending seven zeros reverses GetUnixTime, e.g. "90" becomes 900000000 ticks;
                // null or empty input parses as 0 and yields the epoch itself.
                long lTime = long.Parse(timestring + "0000000");
                TimeSpan toNow = new TimeSpan(lTime);
                return dtStart.Add(toNow).ToString();
            }
            catch
            {
                // Non-numeric or overflowing input lands here and returns a fixed fallback string
                // instead of throwing.
                return "2014-01-01";
            }

        }


        /// <summary>
        /// 输出计时器刻度时间
        /// </summary>
        /// <returns></returns>
        public static string OutTimeTicks()
        {
            return DateTime.Now.Ticks.ToString();
        }


        /// <summary>
        /// 转换 菜单类型 
        /// </summary>
        /// <returns></returns>
        public static string MenuType(string menutype)
        {
            // Null and empty codes get the same unknown label as unrecognised ones.
            if (!String.IsNullOrEmpty(menutype))
            {
                switch (menutype)
                {           
                    case "1":
                        return "文章列表型";
                    case "2":
                        return "图片列表型";                  
                    case "3":
                        return "单页文章型";
                    case "4":
                        return "跳转链接";
                    default:
                        return "未知";                      
                }
            }
            else
            {
                return "未知";
            }

        }



        #endregion



    }
    #endregion
}
