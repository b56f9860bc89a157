/*
 * Makes the verification cookies of the news site: sends the site one request and hands the cookies
 * it sets back to the caller. The site's address is the "news.baidu.com" entry of the program's
 * appSettings; without one no request is sent and false is returned, and the caller
 * (BaiduCookie.GetCookie) then asks the product's server for the cookies instead.
 */
using System;
using System.Configuration;
using System.Net;

namespace Fenreza.Reptile
{
    /// <summary>
    /// 验证Cookie
    /// </summary>
    public class CreateVerificationManage
    {
        /// <summary>
        /// 生成百度新闻的验证Cookie
        /// </summary>
        /// <param name="timeOut">超时(秒)</param>
        /// <param name="cookies">取得的Cookie</param>
        /// <returns>取到Cookie时为 true</returns>
        public static bool CreateBaiduVerification(int timeOut, ref CookieCollection cookies)
        {
            string url = ConfigurationManager.AppSettings["news.baidu.com"];
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            CookieContainer cookieBox = new CookieContainer();
            Web web = new Web();
            web.setTimeOut(timeOut);
            if (web.getSource(url, cookieBox) == "-1")
            {
                return false;
            }
            cookies = cookieBox.GetCookies(new Uri(url));
            return cookies.Count > 0;
        }
    }
}
