/*
 * Supplies the session cookies the crawler sends to the news search site, caching them in
 * CommonData.cookies so they are fetched once and then shared. GetCookie tries the verification
 * helper first and falls back to GetCookies, which asks the server configured in CommonData.sHttp
 * for a name=value&name=value string and parses it. GetCookieContainer is separate: it posts to a
 * URL and moves every returned cookie onto a given domain.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Net;

using System.Windows.Forms;

using Fenreza.Reptile;

/// <summary>
///BaiduCookie 的摘要说明
/// </summary>
public class BaiduCookie
{
    //新增cookie
    private static bool flag = false;
    public static ArrayList ary = new ArrayList();
	public BaiduCookie()
	{
	}

    /// <summary>
    /// 获取cookie
    /// </summary>
    public void GetCookie()
    {
                 
        System.Net.CookieCollection cookies = null;//首先拿到cookie
        // Nothing is fetched when cookies are already cached, so later calls do nothing. The
        // helper's result is stored only when it reports success.
        if (CommonData.cookies == null)
        {
            if (Fenreza.Reptile.CreateVerificationManage.CreateBaiduVerification(5, ref cookies))
            {
                CommonData.cookies = cookies;
            }
        }

        // This is a second check rather than an else branch, so a failed helper call, or one that
        // leaves the collection null, still reaches the fallback.
        if (CommonData.cookies == null)
        {
            CommonData.cookies = GetCookies();
        }
    }

    /// <summary>
    /// 转换电信带验证码新闻网站
    /// </summary>
    /// <returns></returns>
    public System.Net.CookieCollection GetCookies()
    {
        System.Net.CookieCollection cookies = null;
        string[] pairs = null;

        System.Net.Cookie cookie = null;
        string name = null;
        string value = null;        
        int index = 0;

        // The collection is created before the request, so callers always get a non-null result,
        // which is empty when the request fails or returns nothing.
        cookies = new CookieCollection();
        HttpWeb httpWeb = new HttpWeb();
        try
        {
            string reply = httpWeb.GetPostStr(CommonData.sHttp + "app/data/getCookie.jsp", "");
            if (!string.IsNullOrEmpty(reply))
            {
                pairs = reply.Split('&');

                for (int i = 0; i < pairs.Length; i++)
                {
                    // Splits at the first '=', so a pair like c=x=y gives name c and value x=y. A
                    // pair without '=' makes Substring throw; the catch below then ends parsing,
                    // and the cookies already added are kept.
                    index = pairs[i].IndexOf("=");
                    cookie = new Cookie();
                    name = pairs[i].Substring(0, index);
                    value = pairs[i].Substring(index + 1, pairs[i].Length - index - 1);

                    cookie.Name = name.Trim();
                    cookie.Value = value.Trim();
                    cookie.Domain = "news.baidu.com";

                    cookies.Add(cookie);
                }
            }

        }
        catch (Exception ex)
        {
        }

        return cookies;
    }

    /// <summary>
    ///  获取cookie
    /// </summary>
    /// <param name="url"></param>
    /// <param name="postStr"></param>
    /// <returns></returns>
    public CookieContainer GetCookieContainer(string url, string postStr, string domain)
    {
        CookieContainer container = null;
        IEnumerator ir = null;
        Cookie cookie = null;
        CookieCollection cookies = null;
        HttpWeb httpWeb = null;

        httpWeb = new HttpWeb();
        container = new CookieContainer();
        cookies = httpWeb.GetPostCookie(url, postStr, container);
        // The container passed to GetPostCookie is replaced by a fresh one. Only the returned
        // cookies end up in the result, each with Domain overwritten by the domain argument, and a
        // null collection yields an empty container.
        container = new CookieContainer();
        if (cookies != null)
        {
            ir = cookies.GetEnumerator();
            while (ir.MoveNext())
            {
                cookie = (Cookie)ir.Current;
                cookie.Domain = domain;
                container.Add(cookie);
            }
        }
        return container;
    }
}
