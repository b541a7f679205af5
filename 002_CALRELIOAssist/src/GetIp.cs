using System.Web;

namespace CALRELIO.Assist
{
    /// <summary>
    /// 取客户端 IP
    /// </summary>
    public class GetIp
    {
        /// <summary>
        /// 客户端的 IP 地址，经代理时取 X-Forwarded-For 的第一个
        /// </summary>
        public static string getIPAddress()
        {
            HttpRequest request = HttpContext.Current.Request;
            string ip = request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            if (string.IsNullOrEmpty(ip))
                return request.UserHostAddress;
            return ip.Split(',')[0].Trim();
        }
    }
}
