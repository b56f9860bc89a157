using System;
using System.Collections;
using System.Linq;
using System.Reflection;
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

    /// <summary>
    /// Searches the last 30 days on one tab of a logged-in MrcMain and waits for its result list.
    /// </summary>
    private static MrcMain Search(int tab, string keyWord, int iRadioLen, int listViewCount)
    {
        MrcMain main = new MrcMain();
        main.user = new sUser { aid = "1", aname = "test", mtype = "1", loginidstring = "t" };
        main.userID = 1;
        CommonData.loginidstring = "t";
        main.InitArgs();
        main.Show();
        Crownwood.DotNetMagic.Controls.TabControl tabs = (Crownwood.DotNetMagic.Controls.TabControl)Field(main, "tbcSearch");
        tabs.TabPages[tab].Visible = true; // InitArgs hides film and TV
        tabs.SelectedIndex = tab;
        ((Control)Field(main, "txtKeyWord")).Text = keyWord;
        main.begin_date = DateTime.Today.AddDays(-29).ToString("yyyy-MM-dd") + " 00:00:00";
        main.end_date = DateTime.Today.ToString("yyyy-MM-dd") + " 23:59:59";
        main.iRadioLen = iRadioLen;
        main.listViewCount = listViewCount;
        main.RunThread();
        Control labCount = (Control)Field(main, "labCount");
        for (int i = 0; i < 3000 && !labCount.Text.StartsWith("总共搜索到"); i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        main.Hide();
        return main;
    }

    private static string[] Titles(MrcMain main)
    {
        return ((ArrayList)Field(main, "aryWebPage")).Cast<WebPage>().Select(w => w._name)
            .OrderBy(t => t).ToArray();
    }

    [Fact]
    public void NewsSearchFindsTheMatchingArticlesOfTheRangeAcrossPagesAndPagesAndTicksTheGrid()
    {
        MrcMain main = Search(1, "新能源", -1, 5);
        Assert.Equal(new[] { "多地出台充电桩建设规划", "动力电池回收体系加快建立", "海上风电并网技术取得突破", "新能源产业链出口增长",
            "新能源企业一季度业绩亮眼", "新能源汽车下乡活动启动", "新能源汽车销量再创新高", "新能源汽车销量再创新高" }.OrderBy(t => t), Titles(main));
        // 8 articles, the two of the same title grouped: 7 heads, 5 a page
        DataGridView dgvNews = (DataGridView)Field(main, "dgvNews");
        Assert.Equal(6, dgvNews.Rows.Count);
        Assert.Equal("+2", dgvNews.Rows[0].Cells[5].Value);
        Assert.False(dgvNews.Rows[1].Visible);
        typeof(MrcMain).GetMethod("PageSelect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { true });
        Assert.Equal(2, dgvNews.Rows.Count);
        // select all, then invert, act on the rows of the page shown
        Func<int> ticked = () => ((ArrayList)Field(main, "aryWebPage")).Cast<object>().Count(w => (bool)w.GetType().GetMethod("GetIsChecked").Invoke(w, null));
        ((CheckBox)Field(main, "cbSelectAll")).Checked = true;
        Assert.Equal(2, ticked());
        ((CheckBox)Field(main, "cbReverseSelect")).Checked = true;
        Assert.Equal(0, ticked());
    }

    [Theory]
    [InlineData(2, -1, new[] { "光伏上屋顶值不值", "聊聊新能源汽车保值率", "我的新能源车使用半年记", "新能源车冬季续航怎么保" })]
    [InlineData(3, -1, new[] { "新能源电池衰减实测", "新能源车充电排队吐槽", "新能源车到底费不费电" })]
    [InlineData(4, -1, new[] { "新能源产业访谈", "新能源车主热线", "新能源汽车早新闻", "新能源专题节目" })]
    [InlineData(4, 1, new[] { "新能源产业访谈", "新能源车主热线" })]
    [InlineData(5, -1, new[] { "风光无限", "新能源时代" })]
    [InlineData(6, -1, new[] { "新能源之路" })]
    [InlineData(7, -1, new[] { "试驾了一款新能源SUV，加速很猛", "新能源车销量又创新高了，充电桩得跟上啊", "新能源发电量占比首次过半" })]
    public void EachSourceFindsItsMatchingItems(int tab, int iRadioLen, string[] titles)
    {
        Assert.Equal(titles.OrderBy(t => t), Titles(Search(tab, "新能源", iRadioLen, 20)));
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
    public void DatesAreKeptInsideTheRangeOnlyAndRelativeDatesCountBack()
    {
        sSubThread range = new sSubThread { beginDt = new DateTime(2024, 3, 1), endDt = new DateTime(2024, 3, 31, 23, 59, 59) };
        Assert.True(WebDownLoad.IsInTime("2024-03-01 00:00", range));
        Assert.True(WebDownLoad.IsInTime("2024-03-31 23:59", range));
        Assert.False(WebDownLoad.IsInTime("2024-04-01 00:00", range));
        Assert.False(WebDownLoad.IsInTime("", range));
        Assert.InRange(DateTime.Parse(WebDownLoad.FormatPubDate("3天前")), DateTime.Now.AddDays(-3).AddMinutes(-1), DateTime.Now.AddDays(-3));
        Assert.InRange(DateTime.Parse(WebDownLoad.FormatPubDate("2小时前")), DateTime.Now.AddHours(-2).AddMinutes(-1), DateTime.Now.AddHours(-2));
        Assert.InRange(DateTime.Parse(WebDownLoad.FormatPubDate("10分钟前")), DateTime.Now.AddMinutes(-11), DateTime.Now.AddMinutes(-10));
    }
}
