/*
 * Finds network addresses as text. The property reads the client address of the current web
 * request: it prefers the forwarded-for header, then falls back to the remote address, and finally
 * to the request's host address. The method resolves a host name through DNS and writes out each
 * address it finds.
 */
using System.Text;

using System.Net;
using System.Web;

namespace CrmWinWebLib.Webs
{
    public class IP
    {
        public static string IPAddress
        {
            get
            {
                //Get Remote IP
                string clientIP;

                // HttpContext.Current is only set while a request is being handled, so reading
                // this property outside a request throws.
                HttpRequest Request = HttpContext.Current.Request;
                // The forwarded-for header is returned exactly as received. When the request
                // passed through several proxies, it can be a comma-separated list rather than one
                // address.
                if (string.IsNullOrEmpty(Request.ServerVariables["HTTP_X_FORWARDED_FOR"]))
                    clientIP = Request.ServerVariables["REMOTE_ADDR"];
                else
                    clientIP = Request.ServerVariables["HTTP_X_FORWARDED_FOR"];

                if (clientIP == null || clientIP == "") //避免确实无法获取的情况
                    clientIP = Request.UserHostAddress;

                return clientIP;
            }
        }
        /// <summary>
        /// 根据主机名返回IP的字符串形式，如果有多个，用;号隔开
        /// </summary>
        /// <param name="hostname"></param>
        /// <returns></returns>
        public static string HostName2IP(string hostname)
        {
            IPHostEntry he = Dns.GetHostEntry(hostname);
            IPAddress[] ips = he.AddressList;
            StringBuilder sbIP = new StringBuilder();

            foreach (IPAddress ip in ips)
            {
                // Each address is followed by a semicolon, trailing one included. Two addresses
                // give "IP : a;IP : b;", and an empty address list gives "".
                sbIP.AppendFormat("IP : {0};",ip.ToString());
            }
             
            return sbIP.ToString();
        }
    }
}
