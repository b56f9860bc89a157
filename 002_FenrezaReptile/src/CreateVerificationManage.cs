/*
 * 生成新闻站点的验证 Cookie：向站点发一次请求，把站点设置的 Cookie 交回调用者。
 * 站点地址取自程序配置文件 appSettings 的 "news.baidu.com" 项；没有配置时不发请求，返回 false，
 * 调用者(BaiduCookie.GetCookie)随后改向产品服务器取 Cookie。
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
            string url = ConfigurationSettings.AppSettings["news.baidu.com"];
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
