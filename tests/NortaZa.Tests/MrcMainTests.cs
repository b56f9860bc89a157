using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using NortaZa;
using Xunit;
using static TestHelpers;

/// <summary>
/// MrcMain's keyword box, and NortaZa.exe run as a program, typed into and clicked with xdotool on
/// the tests' display: the Weibo binding's restart and the logout on leaving MrcMain.
/// </summary>
[Collection("server")]
public class MrcMainTests
{
    private readonly ServerFixture server;

    public MrcMainTests(ServerFixture server) { this.server = server; }

    [Fact]
    public void EnterInTheKeywordBoxOpensTheStockQuoteForACode()
    {
        MrcMain main = new MrcMain();
        main.user = new sUser { aid = "1", aname = "test", mtype = "0", accountstate = "1", loginidstring = "t" };
        CommonData.filePathName = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'); // the labels' images/ lie beside the tests
        main.InitArgs(); // page 1 of tbcSearch makes the hidden btNetSearch the AcceptButton
        main.Show();
        TextBox box = (TextBox)Field(main, "txtKeyWord");
        box.Text = "600036";
        // Enter as the message loop hands it on: the key to the form's dialog keys first, then its character to the box
        Message down = Message.Create(box.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
        Assert.Equal(PreProcessControlState.MessageNeeded, box.PreProcessControlMessage(ref down));
        Call(box, "WndProc", Message.Create(box.Handle, 0x102, (IntPtr)'\r', IntPtr.Zero));
        Assert.False(((Control)Field(main, "splitContainer6")).Visible); // btnStock_Click
        main.Hide();
    }

    /// <summary>Runs a command and returns what it prints.</summary>
    private static string Run(string command, string args)
    {
        using (Process p = Process.Start(new ProcessStartInfo(command, args) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 }))
            return p.StandardOutput.ReadToEnd();
    }

    /// <summary>The windows there were before the program started: the tests' own.</summary>
    private static string[] before = new string[0];

    /// <summary>The program's shown window named name (Mono names a control's window by its text), within 30 s.</summary>
    private static string Window(string name)
    {
        for (int i = 0; i < 60; i++, Thread.Sleep(500))
        {
            string[] ids = Run("xdotool", "search --onlyvisible --name ^").Split('\n'), names = Run("xdotool", "search --onlyvisible --name ^ getwindowname %@").Split('\n');
            string id = ids.Length == names.Length ? ids.Where((w, k) => names[k] == name && !before.Contains(w)).FirstOrDefault() : null;
            if (id != null) return id;
        }
        throw new TimeoutException(name);
    }

    private static void Click(string window, int x, int y)
    {
        Run("xdotool", "mousemove --window " + Window(window) + " " + x + " " + y + " click 1");
        Thread.Sleep(1000); // the program takes the click before the keys that follow
    }

    /// <summary>The login window takes demo / demo123 as typed.</summary>
    private static void LogIn()
    {
        Run("xdotool", "mousemove --window " + Window("登录") + " 5 5 type demo");
        Run("xdotool", "key Tab type demo123");
        Run("xdotool", "key Return");
        Window("微博"); // MrcMain
    }

    /// <summary>Whether the server logged out the session of its latest login.</summary>
    private bool LatestSessionEnded()
    {
        string log = File.ReadAllText(server.MailDir + ".log");
        return log.Contains("designation=" + Regex.Matches(log, "loginidstring=(\\w+)").Cast<Match>().Last().Groups[1].Value + " session=ended");
    }

    [Fact]
    public void WeiboBindingRestartsIntoOneProgramAndLeavingMrcMainLogsOut()
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NortaZa.exe"), given = File.ReadAllText(exe + ".config");
        File.WriteAllText(exe + ".config", given.Replace("http://127.0.0.1:8080/", server.BaseUrl).Replace("\"2525\"", "\"" + CommonData.appSettings["smtpPort"] + "\""));
        StrUtils.setPropertiesReg(CommonData.strReg, "userSinaName", ""); // so that 微博 opens the binding
        StrUtils.setPropertiesReg(CommonData.strReg, "userSohuName", "sohu");
        before = Run("xdotool", "search --name ^").Split('\n');
        Func<string[]> running = () => Run("pgrep", "-f \"" + exe + "\"").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries); // the program's copies
        Process first = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false });
        try
        {
            LogIn();
            Click("微博", 5, 5);
            Click("新浪微博", 70, 55); // txtSinaUser
            Run("xdotool", "type sina");
            Click("确 定", 5, 5);
            Assert.True(first.WaitForExit(20000));
            Assert.True(LatestSessionEnded());
            Assert.Equal("sina", StrUtils.getPropertiesReg(CommonData.strReg, "userSinaName"));
            LogIn(); // the copy Application.Restart started
            Assert.Single(running());
            Click(new MrcMain().Text, 356, 14); // MrcMain's 退出 (pQuit)
            for (int i = 0; i < 40 && running().Length > 0; i++) Thread.Sleep(500);
            Assert.Empty(running());
            Assert.True(LatestSessionEnded());
        }
        finally
        {
            foreach (string id in running()) Process.GetProcessById(int.Parse(id)).Kill();
            File.WriteAllText(exe + ".config", given);
        }
    }
}
