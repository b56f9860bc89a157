using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NortaZa;
using Xunit;
using static TestHelpers;

/// <summary>
/// The search job of MrcMain against the search-engine stand-in (stubs/server/search.py and its
/// corpus.tsv, whose dates are relative to today), and the rules it rests on.
/// </summary>
[Collection("server")]
public class SearchTests
{
    public SearchTests(ServerFixture server) { }

    /// <summary>A logged-in MrcMain.</summary>
    private static MrcMain Open()
    {
        MrcMain main = new MrcMain();
        main.user = new sUser { aid = "1", aname = "test", mtype = "1", accountstate = "1", loginidstring = "t" };
        main.userID = 1;
        CommonData.loginidstring = "t";
        CommonData.filePathName = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'); // the labels' images/ lie beside the tests
        main.InitArgs();
        return main;
    }

    /// <summary>
    /// Shows main and starts a search of the last 30 days in one source, chosen as a user does, by
    /// a click on its label (film and TV have none). Hidden, the window's finishing button would not
    /// take the downloader's PerformClick.
    /// </summary>
    private static void Start(MrcMain main, string label, string keyWord, int listViewCount)
    {
        main.Show();
        main.begin_date = DateTime.Today.AddDays(-29).ToString("yyyy-MM-dd") + " 00:00:00";
        main.end_date = DateTime.Today.ToString("yyyy-MM-dd") + " 23:59:59";
        Call(main, label + "_Click", null, EventArgs.Empty); // the blog and forum labels set their date pickers from the range
        ((Control)Field(main, "txtKeyWord")).Text = keyWord;
        main.listViewCount = listViewCount;
        ((Control)Field(main, "labCount")).Text = "";
        main.RunThread();
    }

    /// <summary>Runs the window's events until done holds (or a minute has passed).</summary>
    private static void Wait(Func<bool> done)
    {
        for (int i = 0; i < 3000 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    private static bool Finished(MrcMain main) { return ((Control)Field(main, "labCount")).Text.StartsWith("总共搜索到"); }

    /// <summary>Searches on main and waits for its result list.</summary>
    private static MrcMain Search(MrcMain main, string label, string keyWord, int listViewCount)
    {
        Start(main, label, keyWord, listViewCount);
        Wait(() => Finished(main));
        main.Hide();
        return main;
    }

    private static string[] Titles(MrcMain main)
    {
        return ((ArrayList)Field(main, "aryWebPage")).Cast<WebPage>().Select(w => w._name)
            .OrderBy(t => t).ToArray();
    }

    [Fact]
    public void NewsSearchPagesAndTicksTheArticlesOfTheRangeAndABlogSearchAfterItCountsItsOwnPages()
    {
        MrcMain main = Search(Open(), "labNetMedia", "新能源", 5);
        Assert.Equal(new[] { "多地出台充电桩建设规划", "动力电池回收体系加快建立", "海上风电并网技术取得突破", "新能源产业链出口增长",
            "新能源企业一季度业绩亮眼", "新能源汽车下乡活动启动", "新能源汽车销量再创新高", "新能源汽车销量再创新高" }.OrderBy(t => t), Titles(main));
        // 8 articles, the two of the same title grouped: 7 heads, 5 a page
        DataGridView dgvNews = (DataGridView)Field(main, "dgvNews");
        Assert.Equal(6, dgvNews.Rows.Count);
        Assert.Equal("+2", dgvNews.Rows[0].Cells[5].Value);
        Assert.False(dgvNews.Rows[1].Visible);
        Call(main, "PageSelect", true);
        Assert.Equal(2, dgvNews.Rows.Count);
        Control labPage = (Control)Field(main, "labPage");
        Assert.Equal("总共2页;当前第2页", labPage.Text);
        // select all, then invert, act on the rows of the page shown
        Func<int> ticked = () => ((ArrayList)Field(main, "aryWebPage")).Cast<WebPage>().Count(w => w.GetIsChecked());
        ((CheckBox)Field(main, "cbSelectAll")).Checked = true;
        Assert.Equal(2, ticked());
        ((CheckBox)Field(main, "cbReverseSelect")).Checked = true;
        Assert.Equal(0, ticked());
        // the blog search has no duplicate titles: its 4 posts make 2 pages of 3
        Search(main, "labBlog", "新能源", 3);
        Assert.Equal(new[] { "光伏上屋顶值不值", "聊聊新能源汽车保值率", "我的新能源车使用半年记", "新能源车冬季续航怎么保" }.OrderBy(t => t), Titles(main));
        Assert.Equal("总共2页;当前第1页", labPage.Text);
        // a post carries its article's text, which a click on its row shows
        Assert.Equal("家里装了屋顶光伏，算一算这笔新能源投资的回本时间。",
            ((ArrayList)Field(main, "aryWebPage")).Cast<WebPage>().Single(w => w._name == "光伏上屋顶值不值").GetHtmlContent());
    }

    [Theory]
    [InlineData("labBbs", new[] { "新能源电池衰减实测", "新能源车充电排队吐槽", "新能源车到底费不费电" })]
    [InlineData("labRadio", new[] { "新能源产业访谈", "新能源车主热线" })] // 5 to 20 minutes long, or of no date
    [InlineData("labWeibo", new[] { "试驾了一款新能源SUV，加速很猛", "新能源车销量又创新高了，充电桩得跟上啊", "新能源发电量占比首次过半" })]
    public void EachSourceFindsItsMatchingItems(string label, string[] titles)
    {
        MrcMain main = Open();
        ClosingDialogs(() => // 微博's label first offers to bind an account: closed
        {
            Call(main, label + "_Click", null, EventArgs.Empty);
            main.rbMiddle.Checked = true; // the radio length, which the radio's tab resets; the other sources have none
            Search(main, label, "新能源", 20);
        });
        Assert.Equal(titles.OrderBy(t => t), Titles(main));
    }

    [Fact]
    public void PauseHoldsARunningSearchUntilContinueAndStopEndsIt()
    {
        MrcMain main = Open();
        WebDownLoad webDownload = (WebDownLoad)Field(main, "webDownload");
        Control btnPause = (Control)Field(main, "btnPause");
        Action pauseWhileASourceIsRead = () =>
        {
            Assert.True(SpinWait.SpinUntil(() => webDownload.threadCount > 0, 60000));
            Call(main, "btnPause_Click", btnPause, EventArgs.Empty);
        };
        Start(main, "labNetMedia", "新能源", 5);
        pauseWhileASourceIsRead();
        Assert.Equal("继续", btnPause.Text);
        Thread.Sleep(1000); // the request under way ends
        int held = WebDownLoad.aryHref.Count;
        Thread.Sleep(1000);
        Assert.Equal(held, WebDownLoad.aryHref.Count);
        Assert.True(held < 8);
        Call(main, "btnPause_Click", btnPause, EventArgs.Empty);
        Wait(() => Finished(main));
        Assert.Equal(8, Titles(main).Length);
        // stopped while paused, the search reads on to the end of its page only, and ends
        Start(main, "labNetMedia", "新能源", 5);
        pauseWhileASourceIsRead();
        Call(main, "btnExit_Click", null, EventArgs.Empty);
        Wait(() => webDownload.threadCount == 0);
        Assert.Equal(0, webDownload.threadCount);
        Thread.Sleep(1000); // the stopped search's finishing thread ends before the next search starts
        Assert.Equal(5, WebDownLoad.aryHref.Count);
        // 搜索 while a search is paused ends the paused one first, then lists only its own results
        Start(main, "labNetMedia", "新能源", 5);
        pauseWhileASourceIsRead();
        ((Control)Field(main, "txtKeyWord")).Text = "人工智能";
        ((Control)Field(main, "labCount")).Text = "";
        Call(main, "btnSearch_Click", null, EventArgs.Empty);
        Wait(() => Finished(main));
        Assert.Equal(new[] { "人工智能大会开幕" }, Titles(main));
        Assert.Equal("暂停", btnPause.Text);
        // a pause that comes as a search ends (the state it leaves) does not hold the next search
        Call(main, "btnPause_Click", btnPause, EventArgs.Empty);
        Search(main, "labNetMedia", "新能源", 5);
        Assert.Equal("暂停", btnPause.Text);
        Assert.Equal(8, Titles(main).Length);
    }

    [Fact]
    public void EngineSettingsAreReadFromTheServer()
    {
        new OperateEngine().InitEngine("1");
        EngineConfig engineConfig = (EngineConfig)Assert.Single(CommonData.vEngine);
        Assert.Equal("search/news/s?wd=", engineConfig.GetUrlFirst());
        Assert.Equal("<li class=\"result\">", engineConfig.GetStrFirst());
        Assert.Equal("&t=month", engineConfig.GetMonth());
    }

    /// <summary>
    /// A results page whose second link and next-page link lead back to itself is read once by the
    /// blog, forum and film/TV crawlers (the listener serves it 20 times, then a page with no links).
    /// </summary>
    [Fact]
    public void PagesThatLeadBackAreReadOnce()
    {
        string host;
        int reads = 0;
        HttpListener listener = Serve(c =>
        {
            byte[] page = Encoding.UTF8.GetBytes(Interlocked.Increment(ref reads) <= 20
                ? "<li><a href=\"x\">一</a><a href=\"p\">二</a></li><a href=\"p\">下一页</a>" : "<p>end</p>");
            c.Response.ContentType = "text/html; charset=utf-8";
            c.Response.OutputStream.Write(page, 0, page.Length);
        }, out host);
        EngineConfig engineConfig = new EngineConfig();
        engineConfig.SetStrFirst("<li>");
        engineConfig.SetStrEnd("</li>");
        try
        {
            foreach (Action<string> read in new Action<string>[] {
                u => new BlogWebDownLoad().SetMostHref(u, engineConfig, "k"),
                u => new BbsWebDownLoad().SetMostHref(u, engineConfig, "k"),
                u => new FilmTvWebDownLoad().SetMostHref(u, engineConfig, "k") })
            {
                reads = 0;
                read(host + "p");
                Assert.Equal(1, reads);
            }
        }
        finally { listener.Close(); }
    }

    [Fact]
    public void ResultBlocksAndTheNextPageAreCutByTheMarkers()
    {
        string html = "<ul><li class=\"r\"><a href=\"a?id=1\"><em>x</em> one</a></li><li class=\"r\"><a href='a?id=2'>two</a></li></ul>"
            + "<a href=\"s?pn=2\">下一页</a>";
        IList blocks = RegexPat.GetILSpecifyContent(html, "<li class=\"r\">", "</li>");
        Assert.Equal(2, blocks.Count);
        Assert.Equal("a?id=2", RegexPat.GetHref((string)blocks[1])[0].Groups["href"].Value);
        Assert.Equal("x one", RegexPat.ClearTag(RegexPat.GetHref((string)blocks[0])[0].Groups["title"].Value));
        Assert.Equal("s?pn=2", RegexPat.GetNextPageHref(html));
    }

    [Fact]
    public void RelativePublicationDatesCountBackFromNow()
    {
        Assert.InRange(DateTime.Parse(WebDownLoad.FormatPubDate("3天前")), DateTime.Now.AddDays(-3).AddMinutes(-1), DateTime.Now.AddDays(-3));
        Assert.InRange(DateTime.Parse(WebDownLoad.FormatPubDate("2小时前")), DateTime.Now.AddHours(-2).AddMinutes(-1), DateTime.Now.AddHours(-2));
        Assert.InRange(DateTime.Parse(WebDownLoad.FormatPubDate("10分钟前")), DateTime.Now.AddMinutes(-11), DateTime.Now.AddMinutes(-10));
    }
}
