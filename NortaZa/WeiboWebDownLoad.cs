/*
 * Downloads Weibo search results. It is a WebDownLoad with the same worker threads, keyword list,
 * counters and result list; a post keeps its text as both title and content and its poster as
 * author. The finishing button is handed over as btnTests.
 */
using System.Windows.Forms;

/// <summary>
/// 微博下载
/// </summary>
public class WeiboWebDownLoad : WebDownLoad
{
    /// <summary>
    /// 下载完成时点击的按钮
    /// </summary>
    public Button btnTests
    {
        set { btnFinish = value; }
    }

    /// <summary>
    /// 收下时间段内的微博，正文即微博内容，来源即作者
    /// </summary>
    protected override bool AddWebPage(WebPage webPage, string str, sSubThread sSubThreadEc)
    {
        if (!IsInTime(webPage._pubDate, sSubThreadEc))
        {
            return false;
        }
        webPage.SetHtmlContent(webPage._name);
        webPage.SetAuthor(webPage._source);
        aryHref.Add(webPage);
        return true;
    }
}
