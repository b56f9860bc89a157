/*
 * Collects blog search results into two static lists shared by every instance and worker thread:
 * aryHref holds WebPage records and aryTmpHref holds links already seen. InitThread builds
 * CommonData.threadCount named threads that all run DoWork on this one instance, and StartWork
 * starts them. Each worker pops items from CommonData.sDownLoadConfig and passes them to work.
 * SetMostHref fetches a results page, cuts it into blocks using the engine's markers, and records
 * each new link with its title, source and date. It then recurses into further links and the next
 * page, and the first worker to see the run finished clicks btnFinish.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using NortaZa;

/// <summary>
/// 用于博客下载
/// </summary>
public partial class BlogWebDownLoad
{
    #region
    /// <summary>
    /// 有关键词的URL集合列表，包括Url、标题和时间
    /// </summary>
    public static ArrayList aryHref;
    /// <summary>
    /// 无关键词的URL集合列表
    /// </summary>
    public static ArrayList aryTmpHref;
    /// <summary>
    /// 本次检索已读过的页面，SetMostHref 不再读第二次
    /// </summary>
    public static ArrayList aryReadHref = new ArrayList();
    /// <summary>
    /// 下一页URL
    /// </summary>
    public string nextUrl;
    /// <summary>
    /// 有关键词次数
    /// </summary>
    public static int intWell;
    /// <summary>
    /// 无关键词次数
    /// </summary>
    public static int intBad;
    /// <summary>
    /// 线程数量
    /// </summary>
    public int threadCount;

    public Button btnFinish;
    /// <summary>
    /// Guards the completion step in DoWork so that only one ThreadComplete thread is started;
    /// InitThread resets it for each search.
    /// </summary>
    public int count;

    /// <summary>
    /// 关键词
    /// </summary>
    public static string[] aryKeyWords;
    #endregion

    /// <summary>
    /// 初始化ArrayList
    /// </summary>
    public BlogWebDownLoad()
    {
        // The lists are static and created only once (InitThread clears them for each search),
        // while the counters below go back to zero for every new instance.
        if (aryHref == null)
        {
            aryHref = new ArrayList();
        }
        if (aryTmpHref == null)
        {
            aryTmpHref = new ArrayList();
        }
        nextUrl = "";
        intWell = 0;
        intBad = 0;
        threadCount = 0;
    }
    
    #region 多线程初始化
    /// <summary>
    /// 多线程初始化
    /// </summary>
    public void InitThread()
    {
        int i;
        //清空上次检索的结果
        aryHref.Clear();
        aryTmpHref.Clear();
        aryReadHref.Clear();
        intWell = 0;
        intBad = 0;
        count = 0;
        Thread thread = null;
        // Threads are created only when the shared list is empty, so calling InitThread again
        // before it is cleared adds nothing.
        if (CommonData.alThread == null || CommonData.alThread.Count == 0)
        {
            i = 0;

            while (i < CommonData.threadCount)
            {
                thread = new Thread(new ThreadStart(DoWork));
                // The name is the thread's index; DoWork parses it back to pick this thread's
                // entry in CommonData.mreEvents.
                thread.Name = string.Format("{0}", i);
                CommonData.alThread.Add(thread);
                i++;
            }
        }
    }
    #endregion  

    #region 异步处理
    /// <summary>
    /// 启动线程
    /// </summary>
    public void StartWork()
    {
        // Threads start in list order; once CommonData.isExit is set, the remaining threads are
        // left unstarted.
        foreach (Thread d in CommonData.alThread)
        {
            if (CommonData.isExit == true)
            {
                break;
            }
            d.Start();
        }
    }
    #endregion

    #region 下载具体实现
    public void DoWork()
    {
        Thread thread;

        ThreadStart myThreadStart = null;
        thread = null;
        // Each worker keeps the job it popped in its own local, so another worker's pop cannot
        // replace it before it is worked.
        object objects = null;
        //获取队列值
        while (true)
        {
            // 工作线程没有消息队列:等候网页数据(服务器配置的 sleep 毫秒)
            Thread.Sleep(CommonData.sleep);
            if (CommonData.isExit == true)
            {
                break;
            }
            if (CommonData.isStop == true)
            {
                // While CommonData.isStop is set, the worker blocks on its own event until that
                // event is signalled.
                CommonData.mreEvents[int.Parse(Thread.CurrentThread.Name)].WaitOne();
            }
            //获取队列值
            if (CommonData.sDownLoadConfig.Count > 0)
            {
                try
                {
                    Thread.Sleep(100);

                    Monitor.Enter(this);

                    // The count was tested before the lock was taken, so the worker waits on the
                    // monitor until an item is actually present or the search is stopped (the pop
                    // then throws and the loop sees isExit). The lock is released in finally,
                    // so a worker ended while it waits (see ThreadComplete) does not keep it.
                    try
                    {
                        while (CommonData.sDownLoadConfig.Count < 1 && !CommonData.isExit)
                        {
                            Monitor.Wait(this, CommonData.sleep);
                        }
                        Interlocked.Increment(ref threadCount);
                        objects = CommonData.sDownLoadConfig.Pop();
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }

                    // Any exception from the pop or from work is swallowed, so a failing item is
                    // dropped and the worker moves on.
                    work(objects);
                }
                catch (Exception)
                { }
            }

            // Completion needs an empty queue, CommonData.bFinish set and threadCount at zero.
            // Every worker that sees this leaves the loop, but only the first, finding count at 0,
            // starts the ThreadComplete thread; with three workers, one thread is started and all
            // three exit.
            if (CommonData.sDownLoadConfig.Count == 0 && CommonData.bFinish == true && this.threadCount == 0)
            {
                // count is tested and set in one step, so of workers arriving together only one starts it.
                if (Interlocked.CompareExchange(ref count, 1, 0) == 0)
                {
                    myThreadStart = new ThreadStart(ThreadComplete);
                    thread = CommonData.threadComplete = new Thread(myThreadStart);
                    thread.Start();
                }
                break;
            }
        }
    }
    #endregion  
  
    public void ThreadComplete()
    {
        // Workers still waiting for a job on the monitor are ended, as in WebDownLoad. Then
        // btnFinish's Click event is raised on the window's thread, so the button's handler runs
        // once the crawl ends, where it may use the controls.
        foreach (Thread thrd in CommonData.alThread)
        {
            thrd.Abort();
        }
        this.btnFinish.Invoke(new MethodInvoker(this.btnFinish.PerformClick));
    }

    /// <summary>
    /// 下载一个搜索引擎的结果：SetMostHref取各页的链接，去掉时间段外的，其余计正负面
    /// </summary>
    public void work(object objects)
    {
        sSubThread sSubThreadEc = (sSubThread)objects;
        string keyWords = String.Join(" ", aryKeyWords);
        int intStart = aryHref.Count;
        try
        {
            SetMostHref(WebDownLoad.GetSearchUrl(sSubThreadEc, keyWords), sSubThreadEc.engineConfig, keyWords);
            WebDownLoad.KeepInTime(aryHref, intStart, sSubThreadEc, ref intWell, ref intBad);
        }
        finally
        {
            Interlocked.Decrement(ref threadCount);
        }
    }

    /// <summary>
    /// 获取网页链接
    /// </summary>
    public void SetMostHref(string url, EngineConfig engineConfig, string keyWords)
    {
        string strHref, strTitle;
        HttpWeb httpWeb = null;
        WebPage webPage;
        httpWeb = new HttpWeb();
        webPage = null;
        System.Text.RegularExpressions.MatchCollection hrefMatches;
        hrefMatches = null;
        strHref = "";
        strTitle = "";
        string strSource;
        string strPubDate;
        strSource = "";
        strPubDate = "";
        // Matches a timestamp with a four- or two-digit year, one- or two-digit month, day and
        // hour, and two-digit minutes; it is stripped from the source text and kept from the date
        // text.
        string pattern = @"(\d{4}|\d{2})-(\d{1}|\d{2})-(\d{1}|\d{2}) (\d{1}|\d{2}):(\d{2})";
        int linkIndex;
        linkIndex = 0;
        ArrayList blocks;
        blocks = new ArrayList();
        string pageSource;
        // The page is fetched with the keywords, and the source is then split into the blocks
        // between the engine's start and end markers.
        // A page already read in this search is not read again, so links and next pages that
        // lead back to it end there.
        if (aryReadHref.Contains(url)) return;
        aryReadHref.Add(url);
        pageSource = httpWeb.GetGetSource(url, keyWords, null);

        //取出符合区域内
        blocks = (ArrayList)RegexPat.GetILSpecifyContent(pageSource, engineConfig.GetStrFirst(), engineConfig.GetStrEnd());
        foreach (string block in blocks)
        {
            linkIndex = 0;
            hrefMatches = RegexPat.GetHref(block);
            try
            {
                // If any extraction here throws, the error is ignored and strSource and strPubDate
                // keep the previous block's values, or empty for the first block.
                strSource = RegexPat.GetSpecifyContent(block, engineConfig.GetStrSourceFirst(), engineConfig.GetStrSourceEnd());
                strSource = RegexPat.ReplaceRegex(strSource, pattern);
                strPubDate = RegexPat.GetSpecifyContent(block, engineConfig.GetStrPubDateFirst(), engineConfig.GetStrPubDateEnd());
                strPubDate = FormatPubDate(strPubDate);
                strPubDate = RegexPat.GetRegexStr(strPubDate, pattern);
            }
            catch (Exception) { }



            foreach (System.Text.RegularExpressions.Match matchItem in hrefMatches)
            {
                try
                {
                    webPage = new WebPage();
                    strHref = matchItem.Groups["href"].Value.Trim();
                    strTitle = matchItem.Groups["title"].Value.Trim();
                    ++linkIndex;
                    if (strHref != null && strHref != "" && !strHref.Equals(""))
                    {
                        // Relative links are resolved against the page just fetched, after
                        // StrUtils.FormatUrl has been applied.
                        strHref = StrUtils.ConvertToAbsoluteUrl(url, StrUtils.FormatUrl(strHref));
                    }
                    else
                    {
                        MessageBox.Show(strHref);
                    }

                    // The first link in a block is only recorded, while every later link is also
                    // crawled recursively with the same settings; because the lists are shared,
                    // links found there join the same results.
                    if (linkIndex > 1)
                    {
                        SetMostHref(strHref, engineConfig, keyWords);
                    }

                    // aryTmpHref holds every link already recorded, so each URL becomes one
                    // WebPage however many pages list it.
                    if (!aryTmpHref.Contains(strHref))
                    {
                        aryTmpHref.Add(strHref);
                        webPage._href = strHref;
                        webPage._source = strSource;
                        webPage._pubDate = strPubDate;
                        webPage._name = RegexPat.ClearTag(strTitle);
                        aryHref.Add(webPage);
                    }
                }
                catch (Exception)
                { }
            }
        }
        try
        {
            // Paging works by recursion, so the crawl stops on a page with no next-page link, at a
            // page already read or when an error is swallowed.
            if (RegexPat.GetExitNextPage(pageSource))
            {
                strHref = RegexPat.GetNextPageHref(pageSource);
                if (strHref != null && strHref != "" && !strHref.Equals(""))
                {
                    strHref = StrUtils.ConvertToAbsoluteUrl(url, StrUtils.FormatUrl(strHref));
                }
                SetMostHref(strHref, engineConfig, keyWords);
            }
        }
        catch (Exception)
        { }
    }

    public string FormatPubDate(string str)
    {
        string pubDate = null;//返回结果变量
        pubDate = "";

        try
        {
            if (str != null && str.Length > 0)
            {
                pubDate = str.Trim();
            }

            // The yesterday marker is tested before the day marker because it contains that
            // character. Relative texts become DateTime.Now shifted by the number
            // StrUtils.getNumber extracts, written yyyy-MM-dd HH:mm:ss for the date pattern. Other
            // text comes back trimmed, and null gives an empty string.
            if (pubDate.IndexOf("昨天") >= 0)
            {
                pubDate = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (pubDate.IndexOf("天") >= 0)
            {
                pubDate = DateTime.Now.AddDays(StrUtils.getNumber(pubDate)).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (pubDate.IndexOf("小时") >= 0)
            {
                pubDate = DateTime.Now.AddHours(StrUtils.getNumber(pubDate)).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (pubDate.IndexOf("分钟") >= 0)
            {
                pubDate = DateTime.Now.AddMinutes(StrUtils.getNumber(pubDate)).ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        catch (Exception)
        { }

        return pubDate;
    }

    public ArrayList GetHrefList()
    {
        // Returns the shared static list itself, so callers see later additions from every worker.
        return aryHref;
    }
}
