/*
 * Downloads radio (audio/video) search results. It is a WebDownLoad with the same worker threads,
 * keyword list, counters and result list; only the keeping of one result differs: the picture
 * html between the engine's image markers becomes the content (RadioDisplay shows it), and a
 * result without a publication date goes to aryNoDate instead of being dropped by the date range.
 */
using System;
using System.Collections;

/// <summary>
/// 广播新闻下载
/// </summary>
public class RadioWebDownLoad : WebDownLoad
{
    /// <summary>
    /// 没有发布时间的广播
    /// </summary>
    public static ArrayList aryNoDate = new ArrayList();

    /// <summary>
    /// 初始化线程，并清空没有发布时间的广播
    /// </summary>
    public new void InitThread()
    {
        aryNoDate.Clear();
        base.InitThread();
    }

    /// <summary>
    /// 有发布时间的广播（副本，调用方可在其后追加aryNoDate）
    /// </summary>
    public new ArrayList GetHrefList()
    {
        return new ArrayList(aryHref);
    }

    /// <summary>
    /// 收下时间段内的广播和没有发布时间的广播，图片作为内容
    /// </summary>
    protected override bool AddWebPage(WebPage webPage, string str, sSubThread sSubThreadEc)
    {
        webPage.SetHtmlContent(RegexPat.GetSpecifyContent(str, sSubThreadEc.engineConfig.GetStrImgFirst(), sSubThreadEc.engineConfig.GetStrImgEnd()));
        if (webPage._pubDate == "")
        {
            aryNoDate.Add(webPage);
        }
        else if (IsInTime(webPage._pubDate, sSubThreadEc))
        {
            aryHref.Add(webPage);
        }
        else
        {
            return false;
        }
        return true;
    }
}
