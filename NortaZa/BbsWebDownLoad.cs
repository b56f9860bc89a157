/*
 * Crawls search result pages and runs a pool of worker threads over queued download jobs.
 * SetMostHref fetches a page, cuts it into result blocks using the markers in an EngineConfig,
 * turns each link into a WebPage in a shared static list, and follows further links and next-page
 * links recursively. InitThread must run before StartWork. The workers pop jobs from
 * CommonData.sDownLoadConfig, honour the shared exit and stop flags, and the first one to find the
 * queue drained triggers btnFinish.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Threading;

using System.Text.RegularExpressions;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// Summary description for BbsWebDownLoad
/// </summary>
public partial class BbsWebDownLoad
{
    /// <summary>
    /// Static, so every instance adds to and reads the same result list; the constructor creates it
    /// only when it is still null.
    /// </summary>
    public static ArrayList aryHref = null;
    /// <summary>
    /// Static list of hrefs already recorded, used to skip duplicates across pages and across
    /// recursive calls.
    /// </summary>
    public static ArrayList aryTmpHref = null;
    /// <summary>
    /// 本次检索已读过的页面，SetMostHref 不再读第二次
    /// </summary>
    public static ArrayList aryReadHref = new ArrayList();
    public string nextUrl;
    public static int intWell;
    public static int intBad;
	public int threadCount;
    public static string[] aryKeyWords = null;
    public System.Windows.Forms.Button btnFinish;
    public int count;

    public BbsWebDownLoad()
	{
        if (aryHref == null)
        {
            aryHref = new ArrayList();
        }
        if (aryTmpHref == null)
        {
            aryTmpHref = new ArrayList();
        }
        nextUrl = "";
        // These static counters go back to 0 whenever an instance is constructed; the two lists
        // above are cleared by InitThread at the start of each search.
        intWell = 0;
        intBad = 0;
		threadCount=0;
	}

    //³õÊ¼»¯Ïß³Ì
	public void InitThread()
	{
        Thread thread = null;
        //清空上次检索的结果
        aryHref.Clear();
        aryTmpHref.Clear();
        aryReadHref.Clear();
        intWell = 0;
        intBad = 0;
        count = 0;
		// Threads are built only when the shared list holds none, so a second call reuses the
		// existing ones. Each thread is named by its index because DoWork uses that name to pick
		// its pause event.
		if (CommonData.alThread == null || CommonData.alThread.Count == 0)
		{
			for (int i = 0; i < CommonData.threadCount; i++)
			{
				thread = new Thread(new ThreadStart(DoWork));
				thread.Name = String.Format("{0}", i);
				CommonData.alThread.Add(thread);
			}
		}
	}

	//¿ªÊ¼¹¤×÷
	public void StartWork()
	{
		IEnumerator ir = null;
        Thread thread = null;
		ir = CommonData.alThread.GetEnumerator();
		while (ir.MoveNext())
		{
			thread = (Thread)ir.Current;
			// Once isExit is set, the remaining threads are never started.
			if (CommonData.isExit)
			{
				break;
			}
			thread.Start();
		}
       
	}

    public static bool isStart = false;

    //¹¤×÷
    public void DoWork()
    {
        Thread completeThread;
        ThreadStart threadStart = null;
        completeThread = null;
        // Each worker keeps the job it popped in its own local, so another worker's pop cannot
        // replace it before it is worked.
        Object objects = null;

        while (true)
        {
            // 工作线程没有消息队列:等候网页数据(服务器配置的 sleep 毫秒)
            Thread.Sleep(CommonData.sleep);
            if (CommonData.isExit)
            {
                break; 
            }
            if (CommonData.isStop)
			{
				// While isStop is set, the worker blocks on the event at its own index in
				// CommonData.mreEvents, so that array needs one event per thread.
				CommonData.mreEvents[int.Parse(Thread.CurrentThread.Name)].WaitOne();
			}
            
            if (CommonData.sDownLoadConfig.Count > 0)
            {
                try
                {
                    Thread.Sleep(100);
                    // All workers run DoWork on the same instance, so locking on this makes them
                    // pop one at a time. The count is checked again inside the lock because
                    // another worker may have emptied the stack after the outer check.
                    // The lock is released in finally, so a worker ended while it waits (see
                    // ThreadComplete) does not keep it.
                    Monitor.Enter(this);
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
                    work(objects);
                }
                catch (Exception e)
                {
                }
            }
            // The run ends when no jobs are left, CommonData.bFinish is set and threadCount is 0.
            // The first worker to see this while count is still 0 starts a separate thread that
            // clicks btnFinish, and every worker then leaves its loop.
            if (CommonData.sDownLoadConfig.Count == 0 && CommonData.bFinish && threadCount == 0)
            {
                //完成后需要做的工作

                // count is tested and set in one step, so of workers arriving together only one starts it.
                if (Interlocked.CompareExchange(ref count, 1, 0) == 0)
                {
                    threadStart = new ThreadStart(ThreadComplete);
                    completeThread = CommonData.threadComplete = new Thread(threadStart);
                    completeThread.Start();
                }


                break;

            }
        }
    }

    public void ThreadComplete()
    {
        // Workers still waiting for a job on the monitor are ended, as in WebDownLoad.
        foreach (Thread thrd in CommonData.alThread)
        {
            thrd.Abort();
        }
        // The finishing click runs on the window's thread, where its handler may use the controls.
        btnFinish.Invoke(new MethodInvoker(btnFinish.PerformClick));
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
    /// ¸ù¾ÝÉú³ÉµÄhost url ¼°ÓÉconfig ÅäÖÃµÄÁ¬½Ó£¬µÝ¹éµÄ»ñÈ¡µ½¸ÃµØÖ·Ï¡¢ÏÂµÄËùÓÐ url Á¬½Ó£¬¸ù¾ÝÅäÖÃµÄ¹Ø¼ü×ÖÀ´È¥È¡ µÃÊµ¼ÊÐè´æ´¢µÄURL
    /// </summary>
    /// <param name="url"></param>
    /// <param name="engineConfig"></param>
    /// <param name="keyWords"></param>
    public void SetMostHref(string url, EngineConfig engineConfig, string keyWords)
    {

        string href, title;
        WebPage webPage = null;
        string source;
        int linkIndex = 0;
        IEnumerator hrefEnumerator = null;
        string pageSource = null;

        IEnumerator blockEnumerator = null;
        Match hrefMatch = null;
        ArrayList blocks = null;

        string block = null;
        MatchCollection hrefMatches = null;

        HttpWeb httpWeb = null;

        httpWeb = new HttpWeb();
        webPage = null;
        hrefMatches = null;
        href = "";
        title = "";
        source = "";
        block = null;
        blocks = null;
        pageSource = null;
        blockEnumerator = null;
        hrefMatch = null;
        hrefEnumerator = null;
        string pubDate = "";
        // Matches a four- or two-digit year, a one- or two-digit month and day, a space, an hour
        // and two-digit minutes. Below, the match is removed from the source text and extracted
        // from the publish date.
        string datePattern = @"(\d{4}|\d{2})-(\d{1}|\d{2})-(\d{1}|\d{2}) (\d{1}|\d{2}):(\d{2})";
        linkIndex = 0;
        blocks = new ArrayList();
        // A page already read in this search is not read again, so links and next pages that
        // lead back to it end there.
        if (aryReadHref.Contains(url)) return;
        aryReadHref.Add(url);
        // Each result block between the configured first and end markers is processed on its own.
        // Source and date are read once per block and shared by all links in that block.
        pageSource = httpWeb.GetGetSource(url, keyWords, null);
        blocks = (ArrayList)RegexPat.GetILSpecifyContent(pageSource, engineConfig.GetStrFirst(), engineConfig.GetStrEnd());
        blockEnumerator = blocks.GetEnumerator();
        while (blockEnumerator.MoveNext())
        {
            block = (string)blockEnumerator.Current;
            linkIndex = 0;
            hrefMatches = RegexPat.GetHref(block);
            try
            {
                source = RegexPat.GetSpecifyContent(block, engineConfig.GetStrSourceFirst(), engineConfig.GetStrSourceEnd());
                source = RegexPat.ReplaceRegex(source, datePattern);
                pubDate = RegexPat.GetSpecifyContent(block, engineConfig.GetStrPubDateFirst(), engineConfig.GetStrPubDateEnd());
                pubDate = FormatPubDate(pubDate);
                pubDate = RegexPat.GetRegexStr(pubDate, datePattern);
            }
            catch (Exception e)
            {

            }
            //Ñ­»·Ãø¾ÙÕûÀíÈ¡µÃµÄÊý¾Ý
            hrefEnumerator = hrefMatches.GetEnumerator();
            while (hrefEnumerator.MoveNext())
            {
                hrefMatch = (Match)hrefEnumerator.Current;
                try
                {
                    webPage = new WebPage();

                    href = hrefMatch.Groups["href"].Value.Trim(); //µØÖ·
                    title = hrefMatch.Groups["title"].Value.Trim(); //±êÌâ
                    // linkIndex numbers the links within a block. From the second link on, each one
                    // is crawled recursively with the same config, and every link, the first
                    // included, is recorded only once.
                    linkIndex += 1;

                    if (null != href && !href.Equals(""))
                    {
                        href = StrUtils.ConvertToAbsoluteUrl(url, StrUtils.FormatUrl(href));
                    }
                    else
                    {
                        // An empty href shows a message box, and the empty string still goes
                        // through the duplicate check below.
                        MessageBox.Show(href);
                    }
                    //µÚÒ»²ã»ñÈ¡µÄ»»Ò³Ãæ¼ÌÐø¼ì
                    if (linkIndex > 1)
                    {
                        SetMostHref(href, engineConfig, keyWords);
                    }
                    if (!aryTmpHref.Contains(href))
                    {
                        aryTmpHref.Add(href);
                        webPage._href = href;
                        webPage._source = source;
                        webPage._pubDate = pubDate;
                        webPage._name = RegexPat.ClearTag(title);
                        aryHref.Add(webPage);
                    }
                }
                catch (Exception e)
                {
                }
            }
        }

        try
        {

            // After the blocks, the page's next-page link, if there is one, is followed
            // recursively, so paging goes on until a page has no 下一页 anchor, leads back to a page
            // already read or an exception is caught.
            if (RegexPat.GetExitNextPage(pageSource))
            {
                href = RegexPat.GetNextPageHref(pageSource);

                if (null != href && !href.Equals(""))
                {
                    href = StrUtils.ConvertToAbsoluteUrl(url, StrUtils.FormatUrl(href));
                }

                SetMostHref(href, engineConfig, keyWords);
            }
        }
        catch (Exception e)
        {
        }
    }

    public string FormatPubDate(string str)
    {
        string pubDate = null;
        pubDate = "";

        try
        {
            if (null != str && str.Length > 0)
            {
                pubDate = str.Trim();
            }
            // 昨天 must be tested before 天 because it contains 天. Relative forms are resolved from
            // the current time using the number StrUtils.getNumber returns. The result is written
            // yyyy-MM-dd HH:mm:ss, which the date pattern in SetMostHref matches. Other text is
            // returned trimmed.
            if (pubDate.IndexOf("昨天") >= 0)
            {
                pubDate = System.DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (pubDate.IndexOf("天") >= 0)
            {
                pubDate = System.DateTime.Now.AddDays(StrUtils.getNumber(pubDate)).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (pubDate.IndexOf("小时") >= 0)
            {
                pubDate = System.DateTime.Now.AddHours(StrUtils.getNumber(pubDate)).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (pubDate.IndexOf("分钟") >= 0)
            {
                pubDate = System.DateTime.Now.AddMinutes(StrUtils.getNumber(pubDate)).ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        catch (Exception e)
        {
        }
        return pubDate;
    }

    /// <summary>
    /// »ñÈ¡³éÈ¡Êý¾Ý
    /// </summary>
    /// <returns></returns>
    public ArrayList GetHrefList()
    {
        // Returns the shared static list itself, not a copy, so it holds the results of every
        // instance since InitThread last cleared it.
        return aryHref;
    }
}
