/*
 * Fetches web pages: GET and POST are both handed to Fenreza.Reptile.Web. Web reports a failure as
 * "-1"; here it becomes "", and callers tell success by an empty string or its length. returnUrl is
 * the final address GetGetSource reached after redirects.
 */
using System;
using System.Net;
using Fenreza.Reptile;

/// <summary>
/// 网页抓取
/// </summary>
public class HttpWeb
{
    /// <summary>
    /// 最近一次 GetGetSource 跳转之后的地址
    /// </summary>
    public string returnUrl;

    /// <summary>
    /// GET 取网页源码；keyWords 为本次检索的关键词，只随调用传递，不参与请求
    /// </summary>
    public string GetGetSource(string url, string keyWords, CookieContainer cookies)
    {
        Web web = new Web();
        web.Url = url;
        string str = web.getSources(url, cookies == null ? new CookieContainer() : cookies);
        returnUrl = web.Url;
        return str == "-1" ? "" : str;
    }

    /// <summary>
    /// POST 表单，返回源码
    /// </summary>
    public string GetPostStr(string url, string postStr)
    {
        CookieContainer cookies = new CookieContainer();
        string str = Web.getSourceByForm(url, postStr, "post", ref cookies);
        return str == "-1" ? "" : str;
    }

    /// <summary>
    /// POST 表单，返回服务器为该地址设置的 Cookie
    /// </summary>
    public CookieCollection GetPostCookie(string url, string postStr, CookieContainer cookies)
    {
        Web.getSourceByForm(url, postStr, "post", ref cookies);
        return cookies.GetCookies(new Uri(url));
    }
}
