/*
 * Exercises MrcMains after a search through reflection on its private fields and handlers, using
 * MainWindowTests.SearchedBlogs and Searched to get a window that already holds results. The
 * checks cover grouping of duplicate news titles and a stock search that finds nothing. They also
 * cover tick state feeding the mail check, a Word export answered through the save dialog, and the
 * favourites folder under CommonData.filePathName.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NortaZa;
using Xunit;
using static TestHelpers;
using static MainWindowTests;

/// <summary>
/// MrcMains after a search: same news titles grouped, the 股票 category, untick then mail, the Word
/// export's end, and favourites added, opened and deleted.
/// </summary>
[Collection("server")]
public class MrcMainsTests
{
    public MrcMainsTests(ServerFixture server) { CommonData.loginidstring = "t"; }

    [Fact]
    public void SameNewsTitlesAreGroupedAndAStockSearchRunsNoEngineAndShowsNoOldFigures()
    {
        // The blog search runs first, then the media label on the same window, so the news grid is
        // filled by a second search.
        MrcMains mains = Searched(SearchedBlogs(), "labMedia");
        DataGridView dgvNews = (DataGridView)Field(mains, "dgvNews");
        // Row 0 heads the group, and its column 5 reads "+2" for the two articles sharing that
        // title.
        Assert.Equal(new object[] { "新能源汽车销量再创新高", "+2" }, new[] { dgvNews.Rows[0].Cells[1].Value, dgvNews.Rows[0].Cells[5].Value });
        Assert.Equal("新能源汽车销量再创新高", dgvNews.Rows[1].Cells[1].Value);
        Assert.False(dgvNews.Rows[1].Visible); // the second, under the first

        // The list is kept by reference so the check after the stock search can tell that no new
        // engine list replaced it.
        ArrayList engines = CommonData.vEngine;
        // The stock search finds nothing and shows exactly one message. The asserts after it check
        // that the earlier blog results were cleared rather than left on show.
        Assert.Equal(new[] { "所选时间无数据下载!" }, ClosingDialogs(() => Searched(mains, "labStock")));
        Assert.Same(engines, CommonData.vEngine); // no engine's settings were loaded
        Assert.Empty((ArrayList)Field(mains, "aryWebPage"));
        Assert.Equal("", ((Control)Field(mains, "labDisplay")).Text);
    }

    [Fact]
    public void RowsUntickedByInvertAreNotMailedAndAWordExportEnablesTheExportButtonsAgain()
    {
        MrcMains mains = SearchedBlogs();
        DataGridView dgvOther = (DataGridView)Field(mains, "dgvOther");
        // Cell 0 of the first row is clicked before select-all and invert. After that pair nothing
        // is ticked, whatever the click set.
        Call(mains, "dgvOther_CellClick", dgvOther, new DataGridViewCellEventArgs(0, 0));
        ((CheckBox)Field(mains, "cbAll")).Checked = true;
        ((CheckBox)Field(mains, "cbUnAll")).Checked = true; // nothing ticked now
        ((Control)Field(mains, "txtEmail")).Text = "reader@example.com";
        // With nothing ticked, sending stops at the selection check with this single message.
        Assert.Equal(new[] { "请至少选择一项!" }, ClosingDialogs(() => Call(mains, "btnSendMail_Click", null, EventArgs.Empty)));

        // Searched leaves the window hidden; it is shown again for the hit test and the export
        // below.
        mains.Show();
        Control pbWord = (Control)Field(mains, "pbWord"), btnExportCanel = (Control)Field(mains, "btnExportCanel");
        ((Control)Field(mains, "labCountTime")).Text += "0天0小时0分钟3秒"; // as after a search that took 3 s
        // The centre is taken in the parent's coordinates: a button at (100, 20) sized 80×24 gives
        // (140, 32).
        Point center = btnExportCanel.Location + new Size(btnExportCanel.Width / 2, btnExportCanel.Height / 2);
        Assert.Same(btnExportCanel, btnExportCanel.Parent.GetChildAtPoint(center)); // over labCountTime's text
        string path = Path.Combine(Path.GetTempPath(), "nortaza-" + Guid.NewGuid().ToString("N") + ".doc");
        // The save dialog is answered with path, and no message may be shown during the export.
        Assert.Empty(Answering(ExportingAllTo((SaveFileDialog)Field(mains, "saveFileDialog1"), path), () =>
        {
            Call(mains, "pbWord_Click", null, EventArgs.Empty); // saves the charts, then starts ExportWord
            // The loop waits at most 250 × 20 ms = 5 s, pumping the message loop until pbWord is
            // enabled again.
            for (int i = 0; i < 250 && !pbWord.Enabled; i++) { Application.DoEvents(); Thread.Sleep(20); }
        }));
        Assert.True(File.Exists(path));
        Assert.True(pbWord.Enabled);
        Assert.False(((Control)Field(mains, "pBarSearch")).Visible);
        mains.Hide();
    }

    [Fact]
    public void TickedResultsAreAddedToTheFavouritesAndAnEntryIsOpenedAndDeletedByRightClick()
    {
        MrcMains mains = SearchedBlogs();
        string root = CommonData.filePathName + "\\收藏夹";
        if (Directory.Exists(root)) Directory.Delete(root, true); // left by a run that stopped midway
        ContextMenuStrip cmsCollect = (ContextMenuStrip)Field(mains, "cmsCollect");
        // The first open of the menu creates the root folder; the menu is closed before its items
        // are used.
        Call(mains, "pbFavorite_Click", null, EventArgs.Empty); // makes the root
        cmsCollect.Close();
        ((CheckBox)Field(mains, "cbAll")).Checked = true; // the two results of the page shown
        // The add dialog's button is clicked for the two ticked results, so each becomes one file
        // in the root.
        Answering(f => ((Button)Field(f, "btnAddFavorite")).PerformClick(), () => cmsCollect.Items[0].PerformClick());
        Assert.Equal(2, Directory.GetFiles(root).Length);

        Call(mains, "pbFavorite_Click", null, EventArgs.Empty);
        cmsCollect.Close();
        // The menu is reopened so it lists the new files. Items 0 and 1 are add and organise, so
        // item 2 is the first entry.
        ToolStripItem entry = cmsCollect.Items[2];
        Call(entry, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
        ContextMenuStrip cmsOperate = (ContextMenuStrip)Field(mains, "cmsOperate");
        Assert.True(cmsOperate.Visible);
        // iexplore.log is deleted first so that an older log cannot pass. Then up to 100 × 100 ms
        // = 10 s is allowed for it to appear holding the entry's Name.
        string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iexplore.log");
        File.Delete(log);
        cmsOperate.Items[0].PerformClick(); // 打开
        for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(100);
        Assert.Equal(new[] { entry.Name }, File.ReadAllLines(log));
        // Confirming the delete removes one of the two files.
        Assert.Equal(new[] { "是否删除?" }, Answering(null, () => cmsOperate.Items[1].PerformClick()));
        Assert.Equal(1, Directory.GetFiles(root).Length);
        // 整理收藏夹 makes a folder through AddFolder's 添加 button
        Answering(f => { ((TextBox)Field(f, "txtFolder")).Text = "Papers"; ((Button)Field(f, "btnAdd")).PerformClick(); }, () => cmsCollect.Items[1].PerformClick());
        Assert.True(Directory.Exists(root + "\\Papers"));
        Directory.Delete(root, true);
    }
}
