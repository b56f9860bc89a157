using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NortaZa;
using Xunit;
using static TestHelpers;

/// <summary>
/// Exporting MrcMain's results to Excel and Word and mailing them, driven below the dialogs.
/// </summary>
[Collection("server")]
public class ExportTests
{
    /// <summary>
    /// The fixture shared by the "server" collection; these tests use its mail folder and its Mail
    /// capture.
    /// </summary>
    private readonly ServerFixture server;

    public ExportTests(ServerFixture server) { this.server = server; }

    /// <summary>A main window holding A (ticked, positive), B (ticked, negative) and C (not ticked, neutral).</summary>
    private static MrcMain Main(string mtype, int intExport)
    {
        MrcMain main = new MrcMain();
        main.user = new sUser { aid = "1", aname = "test", mtype = mtype, accountstate = "1", loginidstring = "t" };
        main.userID = 1;
        main.tempKeyWord = "新能源";
        main.begin_date = "2024-03-01";
        main.end_date = "2024-03-31";
        main.intExport = intExport;
        ArrayList ary = new ArrayList();
        // Each triple holds a name suffix, the good/bad value and the ticked flag. The date's day
        // comes from the list size before adding, so A, B and C get 03-01, 03-02 and 03-03.
        foreach (object[] p in new[] { new object[] { "A", 0, true }, new object[] { "B", 1, true }, new object[] { "C", -1, false } })
        {
            WebPage wp = new WebPage { _name = "标题" + p[0], _source = "来源" + p[0], _pubDate = "2024-03-0" + (ary.Count + 1), _href = "http://127.0.0.1/" + p[0] };
            wp.SetWellOrBad((int)p[1]);
            wp.SetIsChecked((bool)p[2]);
            ary.Add(wp);
        }
        // aryWebPage is static, so it is set on the type with a null target and replaces the list
        // for every MrcMain in the process.
        typeof(MrcMain).GetField("aryWebPage", All).SetValue(null, ary);
        return main;
    }

    /// <summary>
    /// With the pages Main builds, scope 0 gives the ticked A and B, 1 gives all three, 2 gives A
    /// and C, and 3 gives only B.
    /// </summary>
    [Theory]
    [InlineData(0, new[] { "标题A", "标题B" })]
    [InlineData(1, new[] { "标题A", "标题B", "标题C" })]
    [InlineData(2, new[] { "标题A", "标题C" })]
    [InlineData(3, new[] { "标题B" })]
    public void ExcelHoldsTheItemsOfTheChosenScope(int intExport, string[] titles)
    {
        MrcMain main = Main("1", intExport);
        // A fresh GUID name keeps repeated runs from reading an earlier run's file.
        main.filePath = Path.Combine(Path.GetTempPath(), "nortaza-" + Guid.NewGuid().ToString("N") + ".xls");
        // An empty list means ExportExcel showed no message box.
        Assert.Empty(ClosingDialogs(() => Call(main, "ExportExcel")));
        NPOI.SS.UserModel.ISheet sheet = Sheet(main.filePath);
        Assert.Equal("新能源  2024-03-01至2024-03-31", sheet.GetRow(1).GetCell(1).StringCellValue);
        // Data rows start at row 4, so LastRowNum - 3 rows are read. For three titles LastRowNum
        // is 6 and rows 4, 5 and 6 are compared through column 2.
        Assert.Equal(titles, Enumerable.Range(4, sheet.LastRowNum - 3).Select(r => sheet.GetRow(r).GetCell(2).StringCellValue));
        // Substring(2) drops the two-character 标题 prefix, so the last row's source must carry the
        // last title's letter, e.g. 来源B.
        Assert.Equal("来源" + titles.Last().Substring(2), sheet.GetRow(sheet.LastRowNum).GetCell(3).StringCellValue);
    }

    [Fact]
    public void ExcelThatCannotBeWrittenSaysWhy()
    {
        MrcMain main = Main("1", 1);
        // The file sits in a folder that was never created, so the write fails and exactly one box
        // is expected.
        main.filePath = Path.Combine(Path.GetTempPath(), "nortaza-" + Guid.NewGuid().ToString("N"), "no-such-folder.xls");
        Assert.Single(ClosingDialogs(() => Call(main, "ExportExcel")));
    }

    [Fact]
    public void WordHoldsTheChartsAndTheRowsOfTheChosenScope()
    {
        MrcMain main = Main("1", 0);
        string path = Path.Combine(Path.GetTempPath(), "nortaza-" + Guid.NewGuid().ToString("N") + ".doc");
        Control labShowMessage = (Control)Field(main, "labShowMessage");
        Assert.Empty(Answering(ExportingAllTo((SaveFileDialog)Field(main, "saveFileDialog1"), path), () =>
        {
            Call(main, "pWord_Click", null, EventArgs.Empty);
            // The export finishes while messages are pumped; this waits until labShowMessage is
            // cleared, giving up after 250 rounds of 20 ms, about 5 seconds.
            for (int i = 0; i < 250 && labShowMessage.Text != ""; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }));
        // the three charts pWord_Click saved, and the texts typed into the document
        Assert.Equal(3, Directory.GetFiles(Path.ChangeExtension(path, null) + "_files").Length);
        string[] typed = Regex.Matches(File.ReadAllText(path), ">([^<]+)</span>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        // The table ends the document: 4 headers, then 3 rows of 4 cells, 16 texts in all.
        Assert.Equal(new[] { "序号", "新闻标题", "来源", "时间", "1", "标题A", "来源A", "2024-03-01", "2", "标题B", "来源B", "2024-03-02", "3", "标题C", "来源C", "2024-03-03" },
            typed.Skip(typed.Length - 16));
        Assert.DoesNotContain("至", typed); // MrcMain gives no keyword and no dates, so no heading
    }

    [Fact]
    public void MailCarriesTheItemsAndTheAttachment()
    {
        MrcMain main = Main("1", 1);
        main.Show(); // the mail thread reads the address box through the shown window
        CommonData.filePathName = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'); // the templet folder beside the tests
        ((Control)Field(main, "txtEmail")).Text = "reader@example.com";
        ArrayList ary = (ArrayList)typeof(MrcMain).GetField("aryWebPage", All).GetValue(null);
        ((WebPage)ary[2])._name = "标题C<br>";
        string eml = server.Mail(() => Assert.Equal(new[] { "邮件已发送!" }, ClosingDialogs(() => Call(main, "SendMail", ary))));
        Assert.Contains("Cc: reader@example.com", eml);
        // Removing "=\n" joins the soft line breaks, and =3D is the encoded '='.
        Assert.Contains("<a href=3D\"http://127.0.0.1/C\"", eml.Replace("=\n", "")); // the GBK body, quoted-printable
        string attachment = Attachment(eml);
        Assert.StartsWith("<table", attachment);
        Assert.Contains("新能源  2024-03-01至2024-03-31", attachment); // the searched range, not the hidden pickers'
        Assert.Contains("<td>序号</td><td>标题</td>", attachment); // templet/listBodyExcel.html
        Assert.Contains("<a href=\"http://127.0.0.1/B\">标题B</a></td><td style=\"width:150px;text-align:center;\">来源B</td>", attachment);
        Assert.Contains("标题C&lt;br&gt;</a>", attachment); // a page's text is shown as text, in the body too
        Assert.Contains("&lt;br&gt;</a>", eml.Replace("=\n", ""));
        Assert.EndsWith("</table></body></html>", attachment.TrimEnd()); // templet/listFootExcel.html
        main.Hide();
    }

    [Fact]
    public void NonMemberMayExportOnlyTheTickedItemsAndMayNotMail()
    {
        MrcMain main = Main("0", 1);
        ((Control)Field(main, "txtEmail")).Text = "reader@example.com";
        // Mail files are counted before and after, so a message sent despite the refusal would
        // show up as an extra file.
        int before = Directory.GetFiles(server.MailDir).Length;
        Assert.Equal(new[] { "您现在不能导出数据,请升级为会员!" }, ClosingDialogs(() => Call(main, "btSendMail_Click", null, EventArgs.Empty)));
        Assert.Contains("您现在只能导出部分数据,请升级为会员!", ClosingDialogs(() => Call(main, "pExcel_Click", null, EventArgs.Empty)));
        // The refusal from pExcel_Click leaves intExport at 0 instead of the 1 that Main set.
        Assert.Equal(0, main.intExport);
        // This gives a mail sent from another thread time to arrive before the second count.
        System.Threading.Thread.Sleep(500);
        Assert.Equal(before, Directory.GetFiles(server.MailDir).Length);
    }
}
