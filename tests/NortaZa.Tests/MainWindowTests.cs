using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NortaZa;
using Xunit;
using static TestHelpers;

/// <summary>
/// The two main windows as Program.Main starts them after a login: start-up, date presets, and
/// MrcMains' search with its page links, "go to page", and its export and mail of the ticked results.
/// </summary>
[Collection("server")]
public class MainWindowTests
{
    private readonly ServerFixture server;

    public MainWindowTests(ServerFixture server) { this.server = server; CommonData.loginidstring = "t"; }

    private static sUser User() { return new sUser { aid = "1", aname = "test", mtype = "0", accountstate = "1", loginidstring = "t" }; }

    [Fact]
    public void MrcMainStartsUpWithTheServersLimitAndItsControlsBuilt()
    {
        CommonData.bLoadComplete = false;
        MrcMain main = new MrcMain();
        CommonData.filePathName = AppDomain.CurrentDomain.BaseDirectory; // images/ lies beside the tests
        main.user = User();
        main.userID = 1;
        main.intLimit = 1;
        main.InitArgs();
        Assert.True(CommonData.bLoadComplete);
        Assert.Equal(0, main.intLimit); // config.txt: limit=0
        Assert.False(((Crownwood.DotNetMagic.Controls.TabControl)Field(main, "tbcSearch")).TabPages[5].Visible);
        CommonData.bLoadComplete = false;
        MrcMain other = new MrcMain();
        other.user = new sUser { aid = "x", aname = "test", mtype = "0", accountstate = "1", loginidstring = "t" };
        Assert.Single(ClosingDialogs(other.InitArgs)); // an account id that does not parse stops the start, which says why
        Assert.False(CommonData.bLoadComplete);
    }

    [Theory]
    [InlineData("OneWeek")]
    [InlineData("OneMonth")]
    public void DatePresetsRunFromTheirFirstDayToTheEndOfToday(string preset)
    {
        MrcMain main = new MrcMain();
        Call(main, preset);
        Assert.Equal(preset == "OneWeek" ? DateTime.Today.AddDays(-7) : DateTime.Today.AddMonths(-1).AddDays(1), DateTime.Parse(main.begin_date));
        Assert.Equal(DateTime.Today.AddDays(1).AddSeconds(-1), DateTime.Parse(main.end_date));
    }

    [Fact]
    public void SiteTreeComesFromTheServerAndTheSiteFilterSelectsTheTypedSite()
    {
        MrcMain main = new MrcMain();
        TreeView tree = new TreeView();
        main.InitTreeView("netMedia.xml", tree);
        Assert.Equal(new[] { "中央新闻网站", "地方新闻网站" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Call(main, "SearchTvKind", tree, tree.Nodes, "people.com.cn");
        Assert.Equal("人民网", tree.SelectedNode.Text);
    }

    /// <summary>MrcMains started as Main starts it, after a search of the blogs for 新能源, two results a page.</summary>
    internal static MrcMains SearchedBlogs()
    {
        CommonData.bLoadComplete = false;
        MrcMains mains = new MrcMains();
        mains.user = User();
        mains.userID = 1;
        mains.InitArgs();
        Assert.True(CommonData.bLoadComplete);
        mains.listViewCount = 2;
        return Searched(mains, "labBlog");
    }

    /// <summary>mains after a search of the category labelled category (labMedia, labBlog, ...) for 新能源 over the last 30 days.</summary>
    internal static MrcMains Searched(MrcMains mains, string category)
    {
        mains.Show();
        CommonData.filePathName = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'); // images/ and templet/ lie beside the tests
        Call(mains, category + "_Click", Field(mains, category), EventArgs.Empty);
        ((Control)Field(mains, "txtKeyWord")).Text = "新能源";
        mains.begin_date = DateTime.Today.AddDays(-29).ToString("yyyy-MM-dd") + " 00:00:00";
        mains.end_date = DateTime.Today.ToString("yyyy-MM-dd") + " 23:59:59";
        Control btnSearch = (Control)Field(mains, "btnSearch");
        mains.RunThread();
        for (int i = 0; i < 3000 && !btnSearch.Enabled; i++) // UpdateData enables it again
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        mains.Hide();
        return mains;
    }

    [Fact]
    public void MrcMainsSearchesTheBlogsAndPagesThroughItsLinksAndGoToPage()
    {
        MrcMains mains = SearchedBlogs();
        Panel panelPage = (Panel)Field(mains, "panelPage");
        Assert.Equal(4, ((ArrayList)Field(mains, "aryWebPage")).Count);
        DataGridView dgvOther = (DataGridView)Field(mains, "dgvOther");
        Assert.Equal(2, panelPage.Controls.Count); // the stand-in's four blog posts, two a page
        Assert.Equal(0, dgvOther.Rows[0].Tag);

        Call(mains, "lklbPage_LinkClicked", panelPage.Controls[1], EventArgs.Empty);
        Assert.Equal(2, dgvOther.Rows[0].Tag);

        Call(mains, "lklbPage_LinkClicked", panelPage.Controls[0], EventArgs.Empty);
        ((Control)Field(mains, "txtNumPage")).Text = "2";
        Assert.Empty(ClosingDialogs(() => Call(mains, "pbGo_Click", null, EventArgs.Empty)));
        Assert.Equal(2, dgvOther.Rows[0].Tag);
        ((Control)Field(mains, "txtNumPage")).Text = "3";
        Assert.Equal(new[] { "所输入页数已超过了2页!" }, ClosingDialogs(() => Call(mains, "pbGo_Click", null, EventArgs.Empty)));
    }

    [Fact]
    public void MrcMainsExportsAndMailsTheResultsTickedOnItsPage()
    {
        MrcMains mains = SearchedBlogs();
        ((CheckBox)Field(mains, "cbAll")).Checked = true; // ticks the two results of the page shown
        ArrayList ary = (ArrayList)Field(mains, "aryWebPage");
        Func<int, string> name = i => ((WebPage)ary[i]).name;

        mains.filePath = Path.Combine(Path.GetTempPath(), "nortaza-" + Guid.NewGuid().ToString("N") + ".xls");
        mains.intExport = 0; // the ticked ones
        Assert.Empty(ClosingDialogs(() => Call(mains, "ExportExcel")));
        NPOI.SS.UserModel.ISheet sheet = Sheet(mains.filePath);
        Assert.Equal(new[] { name(0), name(1) }, Enumerable.Range(4, sheet.LastRowNum - 3).Select(r => sheet.GetRow(r).GetCell(2).StringCellValue));

        ((Control)Field(mains, "txtEmail")).Text = "reader@example.com";
        string attachment = Attachment(server.Mail(() => Assert.Equal(new[] { "邮件已发送!" }, ClosingDialogs(() => Call(mains, "SendMail", (object)false)))));
        Assert.Contains(name(1), attachment);
        Assert.DoesNotContain(name(2), attachment);
    }
}
