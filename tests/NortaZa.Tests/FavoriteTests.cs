using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NortaZa;
using Xunit;
using static TestHelpers;

/// <summary>
/// Favourites (.url files under 收藏夹, kept beside the tests) and the news subscription of MrcMain.
/// </summary>
[Collection("server")]
public class FavoriteTests
{
    private readonly ServerFixture server;

    public FavoriteTests(ServerFixture server) { this.server = server; }

    /// <summary>The server stand-in with the billing answers of a paid member (paid_server.py).</summary>
    private class PaidServer : ServerFixture
    {
        public PaidServer() : base(Path.Combine(Root, "tests", "NortaZa.Tests", "paid_server.py")) { }
    }

    private static ToolStripMenuItem Item(ToolStripItemCollection items, string text)
    {
        return items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
    }

    [Fact]
    public void BookmarksAndAFolderHoldingAFolderAreShownOpenedAndDeletedFromTheMainWindow()
    {
        MrcMain main = new MrcMain();
        CommonData.filePathName = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        string root = CommonData.filePathName + "\\收藏夹";
        if (Directory.Exists(root)) Directory.Delete(root, true); // left by a run that stopped midway
        // the menu makes the root; a bookmark and a folder holding a folder are saved there
        Call(main, "pFavorites_Click", this, EventArgs.Empty);
        ContextMenuStrip cmsCollect = (ContextMenuStrip)Field(main, "cmsCollect");
        cmsCollect.Close();
        // 添加到收藏夹 saves the ticked result in the root through AddFavorite's 添加 button
        WebPage wp = new WebPage { _name = "新能源 汽车", _href = "http://127.0.0.1/a?id=1" };
        wp.SetIsChecked(true);
        typeof(MrcMain).GetField("aryWebPage", All).SetValue(null, new ArrayList { wp, new WebPage() });
        Answering(f => ((Button)Field(f, "btnAddFavorite")).PerformClick(), () => Call(main, "添加到收藏夹ToolStripMenuItem_Click", this, EventArgs.Empty));
        Assert.Equal(new[] { "新能源汽车.url" }, Directory.GetFiles(root).Select(Path.GetFileName));
        Assert.True(new Favorite().CreateFolder(root + "\\Papers"));
        Assert.True(new Favorite().AddCollect(root + "\\Papers", "Inner", "", ""));
        Assert.False(new Favorite().AddCollect(root + "\\Papers", "Inner", "", ""));
        new Favorite().AddCollect(root + "\\Papers\\Inner", "", "deep", "http://127.0.0.1/b");

        Call(main, "pFavorites_Click", this, EventArgs.Empty);
        cmsCollect.Close();
        Assert.Equal(5, cmsCollect.Items.Count);
        ToolStripMenuItem papers = Item(cmsCollect.Items, "Papers");
        ToolStripMenuItem inner = Item(papers.DropDownItems, "Inner");
        Assert.Equal("http://127.0.0.1/b", Item(inner.DropDownItems, "deep").Name);
        ToolStripMenuItem bookmark = Item(cmsCollect.Items, "新能源汽车");

        // a left click opens the bookmark, a right click picks it for 打开 / 删除
        string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iexplore.log");
        File.Delete(log);
        Call(main, "tsmItem_DropDownItemClicked", cmsCollect, new ToolStripItemClickedEventArgs(bookmark));
        // one browser stand-in at a time: two appending to the log at once may lose a line
        for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(100);
        Call(main, "tsmItem_MouseUp", bookmark, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
        Call(main, "打开OToolStripMenuItem_Click", this, EventArgs.Empty);
        for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++) Thread.Sleep(100);
        Assert.Equal(new[] { "http://127.0.0.1/a?id=1", "http://127.0.0.1/a?id=1" }, File.ReadAllLines(log));

        Assert.Equal(new[] { "是否删除?" }, Answering(null, () => Call(main, "删除DToolStripMenuItem_Click", this, EventArgs.Empty)));
        // 打开 on a right-clicked folder with its sub-menu open closes the sub-menus, which the next 收藏夹 would orphan
        cmsCollect.Show();
        papers.ShowDropDown();
        inner.ShowDropDown();
        Call(inner, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
        Call(main, "打开OToolStripMenuItem_Click", this, EventArgs.Empty);
        Assert.False(papers.DropDown.Visible || inner.DropDown.Visible);
        for (int i = 0; i < 100 && File.ReadAllLines(log).Length < 3; i++) Thread.Sleep(100); // the folder's path to the browser
        cmsCollect.Show();
        Call(papers, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)); // under Mono a folder raises no MouseUp
        Answering(null, () => Call(main, "删除DToolStripMenuItem_Click", this, EventArgs.Empty));
        Assert.Empty(Directory.GetFileSystemEntries(root));
    }

    /// <summary>
    /// Subscribes through pCustom_Click (Custom's 订阅 button) and returns the message boxes shown.
    /// </summary>
    private static List<string> Subscribe(int userID, string custom, out ListBox lbCustoms)
    {
        MrcMain main = new MrcMain();
        main.userID = userID;
        ListBox shown = null;
        List<string> boxes = Answering(f =>
        {
            Field(f, "txtNews").GetType().GetProperty("Text").SetValue(Field(f, "txtNews"), custom);
            ((Button)Field(f, "btnSub")).PerformClick();
            shown = (ListBox)Field(f, "lbCustoms");
            f.Close();
        }, () => Call(main, "pCustom_Click", main, EventArgs.Empty));
        lbCustoms = shown;
        return boxes;
    }

    [Fact]
    public void AnUnpaidAccountIsRefusedASubscription()
    {
        ListBox lbCustoms;
        Assert.Equal(new[] { "余额不足!请充值!" }, Subscribe(1, "光伏", out lbCustoms));
        Assert.Empty(lbCustoms.Items);
    }

    [Fact]
    public void APaidAccountsSubscriptionReachesTheServer()
    {
        try
        {
            using (PaidServer paid = new PaidServer())
            {
                // each balance reply is closed, so it keeps none of the host's two connections: three in a row get through
                ListBox lbCustoms;
                Assert.Empty(Subscribe(1, "新能源汽车", out lbCustoms));
                Assert.Equal(new object[] { "新能源汽车" }, lbCustoms.Items.Cast<object>());
                Assert.Empty(Subscribe(1, "光伏", out lbCustoms));
                Assert.Empty(Subscribe(1, "风电", out lbCustoms));
                string[][] lines = File.ReadAllLines(paid.Subscriptions).Select(l => l.Split('\t')).ToArray();
                Assert.Equal(new[] { "1", "新能源汽车", "", "0" }, lines[0].Skip(1).Take(4));
                Assert.Equal(new[] { "新能源汽车", "光伏", "风电" }, lines.Select(l => l[2]));
            }
        }
        finally
        {
            server.Use();
        }
    }
}
