/*
 * Runs a multi-threaded search-engine download. InitThread creates CommonData.threadCount named
 * threads running DoWork, and StartWork starts them. Each worker pops sSubThread tasks from
 * CommonData.sDownLoadConfig and runs works, which follows one engine's result pages. It keeps
 * unseen links whose publish time is inside the task's range, fetches their body text, and counts
 * positive and negative items. aryHref, aryTmpHref, intWell and intBad are static, so every
 * instance shares them. When no tasks remain and CommonData.bFinish is set, one worker starts
 * ThreadComplete, which aborts the workers and clicks btnFinish.
 */
using System;
using System.Collections;
using System.Text;
using System.Web;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Microsoft.Win32;
using NortaZa;
using String = System.String;
using Encoding = System.Text.Encoding;

public partial class WebDownLoad
{
    //是否开始
    public static bool isStart = false;
    public static int intId = 0;

    /// <summary>
    /// aryHref holds the accepted WebPage items and aryTmpHref the links already taken, so a link
    /// found by two engines is kept once.
    /// </summary>
    public static ArrayList aryHref = null;
    public static ArrayList aryTmpHref;

    public int threadCount = 0;
    public int threadMostCount;///历史最多线程数
    public bool isFinish = false;//是否已经结束

    public string nextUrl = "";

    public static int intWell = 0;
    public static int intBad = 0;
    public static String[] aryKeyWords;

    public object objects;
    public Button btnFinish;
    public int count = 0;



    public WebDownLoad()
    {
        // Creating an instance creates the shared lists only the first time but resets the shared
        // intWell and intBad counters on every call.
        if (aryHref == null)
        {
            aryHref = new ArrayList();
        }

        if (aryTmpHref == null)
        {
            aryTmpHref = new ArrayList();
        }

        if (objects == null)
        {
            objects = new Object();
        }

        nextUrl = "";
        intWell = 0;
        intBad = 0;

        threadCount = 0;
        threadMostCount = 0;
        isFinish = false;
        count = 0;
    }      

    #region GetHrefList 得到进度信息
    /// <summary>
    /// 得到进度信息
    /// </summary>
    /// <returns></returns>
    public ArrayList GetHrefList()
    {
        return aryHref;
    }

    #endregion

    #region FormatPubDate 格式化日期
    /// <summary>
    /// 格式化日期
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string FormatPubDate(string str)
    {
        string pubDate = "";

        try
        {
            if (str != null && str.Length > 0)
            {
                // Null or empty input stays empty; otherwise the trimmed text is used, and if none
                // of the markers below match it is returned unchanged.
                pubDate = str.Trim();
            }
            // Relative times are turned into absolute ones by adding the number StrUtils.getNumber
            // reads from the text to the current clock. The markers are tested in the order 天, 小时,
            // 分钟. For example, a value of -3 with 天 gives the time three days ago, formatted as
            // yyyy-MM-dd HH:mm:ss.
            if (pubDate.IndexOf("天") >= 0)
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
        catch (Exception ex)
        {

        }

        return pubDate; 
    }
    #endregion

    #region GetSearchUrl 搜索引擎检索地址
    /// <summary>
    /// 检索地址：urlFirst + 关键词（按引擎编码）+ urlEnd，再加上覆盖开始时间的时间段（day/week/month）
    /// 和广播时长（fiveTime/thirtyTime/aboveThirtyTime/allTimeLength）；相对地址以sEngineHttp为准
    /// </summary>
    public static string GetSearchUrl(sSubThread sSubThreadEc, string keyWords)
    {
        EngineConfig engineConfig = sSubThreadEc.engineConfig;
        // The keywords are URL-encoded in the engine's own character set, so engines that use
        // different encodings receive different bytes for the same words.
        string url = StrUtils.ConvertToAbsoluteUrl(CommonData.sEngineHttp, engineConfig.GetUrlFirst())
            + HttpUtility.UrlEncode(keyWords, Encoding.GetEncoding(engineConfig.GetEncodingName())) + engineConfig.GetUrlEnd();
        // days counts calendar days from the start date to today. A start yesterday gives 1 and
        // the day filter, a start five days back the week filter, and twenty days back the month
        // filter. Beyond 31 days no period parameter is added, and a start date in the future
        // gives a negative count and the day filter.
        int days = (DateTime.Today - sSubThreadEc.beginDt.Date).Days;
        if (days <= 1)
            url += engineConfig.GetDay();
        else if (days <= 7)
            url += engineConfig.GetWeek();
        else if (days <= 31)
            url += engineConfig.GetMonth();
        switch (sSubThreadEc.iRadioLen)
        {
            case 0: url += engineConfig.GetFiveTime(); break;
            case 1: url += engineConfig.GetThirtyTime(); break;
            case 2: url += engineConfig.GetAboveThirtyTime(); break;
            default: url += engineConfig.GetAllTimeLength(); break;
        }
        return url;
    }
    #endregion

    #region GetWellOrBad 正负面
    /// <summary>
    /// 按情感词表（CommonData.ht）判断标题和正文：0 正面，1 负面，-1 中性（含词表未载入）
    /// </summary>
    public static int GetWellOrBad(WebPage webPage)
    {
        int wellOrBad = -1;
        try
        {
            // The title and body are joined without a separator before the check, and any
            // exception keeps -1, which is also stored on the page.
            wellOrBad = new WellBad().IsWellOrBad(webPage._name + webPage.GetHtmlContent());
        }
        catch (Exception)
        {
        }
        webPage.SetWellOrBad(wellOrBad);
        return wellOrBad;
    }
    #endregion

    #region IsInTime 是否在时间段内
    /// <summary>
    /// 发布时间能解析且在检索的开始、结束时间之间（含两端）
    /// </summary>
    public static bool IsInTime(string pubDate, sSubThread sSubThreadEc)
    {
        DateTime dt;
        // Both ends of the range are included; text that DateTime cannot parse counts as outside
        // the range.
        return DateTime.TryParse(pubDate, out dt) && dt >= sSubThreadEc.beginDt && dt <= sSubThreadEc.endDt;
    }
    #endregion

    #region KeepInTime 去掉时间段外的文章
    /// <summary>
    /// 从aryHref的intStart起去掉发布时间不在时间段内的文章，其余取正文并计入正负面个数
    /// </summary>
    public static void KeepInTime(ArrayList aryHref, int intStart, sSubThread sSubThreadEc, ref int intWell, ref int intBad)
    {
        // Walking from the end means RemoveAt only shifts items that have already been checked, so
        // no item is skipped. The counters are passed by ref so the caller's totals grow.
        for (int i = aryHref.Count - 1; i >= intStart; i--)
        {
            WebPage webPage = (WebPage)aryHref[i];
            if (!IsInTime(webPage._pubDate, sSubThreadEc))
            {
                aryHref.RemoveAt(i);
                continue;
            }
            webPage.SetHtmlContent(GetHtmlContent(webPage._href, sSubThreadEc.engineConfig));
            switch (GetWellOrBad(webPage))
            {
                case 0: intWell++; break;
                case 1: intBad++; break;
            }
        }
    }
    #endregion

    #region works 下载一个搜索引擎的结果
    /// <summary>
    /// 逐页读取一个搜索引擎的结果：按引擎标记截取每条的链接、标题、来源和发布时间，
    /// 未重复且AddWebPage收下的计正负面，跟随“下一页”
    /// </summary>
    public void works(object objects)
    {
        sSubThread sSubThreadEc = (sSubThread)objects;
        EngineConfig engineConfig = sSubThreadEc.engineConfig;
        HttpWeb httpWeb = new HttpWeb();
        string keyWords = String.Join(" ", aryKeyWords);
        string url = GetSearchUrl(sSubThreadEc, keyWords);
        string pageSource = null;
        WebPage webPage = null;
        System.Text.RegularExpressions.Match hrefMatch = null;
        try
        {
            while (url != "" && CommonData.isExit == false)
            {
                pageSource = httpWeb.GetGetSource(url, keyWords, null);
                // Each block is one search result cut out between the engine's start and end
                // markers.
                foreach (string block in RegexPat.GetILSpecifyContent(pageSource, engineConfig.GetStrFirst(), engineConfig.GetStrEnd()))
                {
                    // mreEvents is indexed by the thread's name, which InitThread sets to the
                    // thread's position, so each worker waits on its own event.
                    if (CommonData.isStop == true)
                    {
                        //暂停：取下一条（及其正文）前等候继续
                        CommonData.mreEvents[int.Parse(Thread.CurrentThread.Name)].WaitOne();
                    }
                    try
                    {
                        // A block with no link makes the [0] index throw; the catch below drops
                        // just that result and goes on to the next block.
                        hrefMatch = RegexPat.GetHref(block)[0];
                        webPage = new WebPage();
                        // Relative links are resolved against the URL of the results page being
                        // read.
                        webPage._href = StrUtils.ConvertToAbsoluteUrl(url, StrUtils.FormatUrl(hrefMatch.Groups["href"].Value.Trim()));
                        webPage._name = RegexPat.ClearTag(hrefMatch.Groups["title"].Value);
                        webPage._source = RegexPat.ClearTag(RegexPat.GetSpecifyContent(block, engineConfig.GetStrSourceFirst(), engineConfig.GetStrSourceEnd()));
                        webPage._pubDate = FormatPubDate(RegexPat.GetSpecifyContent(block, engineConfig.GetStrPubDateFirst(), engineConfig.GetStrPubDateEnd()));
                        // Contains is checked before AddWebPage, so a known link is not fetched
                        // again. A link is recorded only when it is accepted, so an out-of-range
                        // result met again later is tested again.
                        if (!aryTmpHref.Contains(webPage._href) && AddWebPage(webPage, block, sSubThreadEc))
                        {
                            aryTmpHref.Add(webPage._href);
                            switch (GetWellOrBad(webPage))
                            {
                                case 0: intWell++; break;
                                case 1: intBad++; break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // The page loop ends when a page shows no next-page link or when CommonData.isExit
                // is set; the next link is resolved against the current URL.
                url = RegexPat.GetExitNextPage(pageSource) ? StrUtils.ConvertToAbsoluteUrl(url, StrUtils.FormatUrl(RegexPat.GetNextPageHref(pageSource))) : "";
            }
        }
        finally
        {
            // finally lowers threadCount even when works throws, balancing the increment DoWork
            // makes before calling it.
            this.threadCount--;
        }
    }

    /// <summary>
    /// 收下时间段内的新闻，并按引擎的正文标记取其正文
    /// </summary>
    /// <param name="str">该条结果的html</param>
    protected virtual bool AddWebPage(WebPage webPage, string str, sSubThread sSubThreadEc)
    {
        // Being virtual, this lets a derived download class decide which results are kept;
        // returning false leaves the link unrecorded in works.
        if (!IsInTime(webPage._pubDate, sSubThreadEc))
        {
            return false;
        }
        webPage.SetHtmlContent(GetHtmlContent(webPage._href, sSubThreadEc.engineConfig));
        aryHref.Add(webPage);
        return true;
    }

    /// <summary>
    /// 按引擎的正文标记取文章页的正文
    /// </summary>
    public static string GetHtmlContent(string href, EngineConfig engineConfig)
    {
        // The article page is fetched once more and only the text between the engine's body
        // markers is kept.
        return RegexPat.GetSpecifyContent(new HttpWeb().GetGetSource(href, null, null), engineConfig.GetStrHtmlContentFirst(), engineConfig.GetStrHtmlContentEnd());
    }
    #endregion

    #region StartWork 开始线程
    /// <summary>
    /// 开始线程
    /// </summary>
    public void StartWork()
    {
        // Threads are started in list order; once isExit is set, the remaining ones are left
        // unstarted.
        foreach (Thread thrd in CommonData.alThread)
        {
            if (CommonData.isExit == true)
            {
                break;
            }
            thrd.Start();
        }
    }
    #endregion

    #region DoWork 线程方法
    /// <summary>
    /// 线程方法
    /// </summary>
    public void DoWork()
    {
        Thread thrd = null;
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
                // A paused worker blocks on its own event, found by its numeric thread name, until
                // that event is set again.
                CommonData.mreEvents[int.Parse(Thread.CurrentThread.Name)].WaitOne();
            }


            ////正常执行
            if (CommonData.sDownLoadConfig.Count > 0)
            {
                try
                {
                    // Locking on this means the workers of one instance take tasks and run works
                    // one at a time. Pulse after works wakes a worker waiting in the loop below.
                    Monitor.Enter(this);
                    // The count test outside the lock can pass while another worker takes the last
                    // task; this loop then waits in sleep-length steps until a task arrives or
                    // isExit is set.
                    while (CommonData.sDownLoadConfig.Count < 1 && !CommonData.isExit)
                    {
                        Monitor.Wait(this, CommonData.sleep);
                    }

                  
                    // threadCount is raised before works so the finish test below counts a running
                    // task as unfinished.
                    this.threadCount++;
                    this.objects = CommonData.sDownLoadConfig.Pop();

                   
                    works(this.objects);
                    Monitor.Pulse(this);
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            ////////判断线程是否完成
            ////////线程执行完毕
            if (CommonData.sDownLoadConfig.Count == 0 && CommonData.bFinish == true && this.threadCount == 0 && this.threadMostCount==0)
            {
                // count is tested and set in one step, so of workers arriving together only one starts it.
                if (Interlocked.CompareExchange(ref count, 1, 0) == 0)
                {
                    // ThreadComplete runs on a thread of its own because it aborts every worker,
                    // including the one that reached this point.
                    thrd = CommonData.threadComplete = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadComplete));
                    thrd.Start();
                }
                // The worker stops whether or not it was the one that started the completion
                // thread.
                break;
            }
        }
    }
    #endregion

    public void ThreadComplete()
    {
        foreach (Thread thrd in CommonData.alThread)
        {
            thrd.Abort();
        }
        // The finishing click runs on the window's thread, where its handler may use the controls.
        this.btnFinish.Invoke(new MethodInvoker(this.btnFinish.PerformClick));
    }


    #region void WebDownLoad_OnThreadClear(object sender, EventArgs e)
    public void WebDownLoad_OnThreadClear(object sender, EventArgs e)
    {
        // Shows a message box, aborts every worker, then calls ThreadComplete, which aborts them
        // once more and clicks btnFinish.
        MessageBox.Show("WebDownLoad_OnThreadClear");
        foreach (Thread thrd in CommonData.alThread)
        {
            thrd.Abort();
        }
        this.ThreadComplete();
    }
    #endregion

    #region InitThread 初始化线程
    /// <summary>
    /// 初始化线程
    /// </summary>
    public void InitThread()
    {
        //清空上次检索的结果
        aryHref.Clear();
        aryTmpHref.Clear();
        intWell = 0;
        intBad = 0;
        // count goes back to 0 so that DoWork's CompareExchange can start the completion thread
        // again for this search.
        count = 0;
        for (int i = 0; i < CommonData.threadCount; i++)
        {
            // Threads are only created and added to CommonData.alThread here; StartWork starts
            // them. Each name is its index, which the workers parse to pick their pause event.
            Thread thrd = new Thread(new ThreadStart(DoWork));
            thrd.Name = string.Format("{0}", i);
            CommonData.alThread.Add(thrd);
        }

    }
    #endregion


    private event EventHandler OnThreadClear;
}

/// <summary>
/// 下载任务：搜索引擎组与其中一个引擎的配置、关键词、时间段、广播时长，以及所用下载类的线程方法
/// </summary>
public struct sSubThread
{
    public string engineName;          //搜索引擎组（fenreza/engine/engine<N>）
    public EngineConfig engineConfig;  //搜索引擎配置
    public string keyWords;            //关键词
    public DateTime beginDt;           //开始时间
    public DateTime endDt;             //结束时间
    public int iRadioLen;              //广播时长：0 短，1 中，2 长，其他 全部
    public ThreadStart initThread;     //下载类的InitThread
    public ThreadStart startWork;      //下载类的StartWork
}
