using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

// The program keeps its state in statics (CommonData, MrcMain.aryWebPage): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the server stand-in (stubs/server/server.py) and its SMTP stand-in on free loopback
/// ports, and points the program's settings at them.
/// </summary>
public class ServerFixture : IDisposable
{
    public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
    public readonly string BaseUrl;
    public readonly string MailDir = Path.Combine(Path.GetTempPath(), "nortaza-mail-" + Guid.NewGuid().ToString("N"));
    public readonly string Subscriptions;
    private readonly Process process;
    private readonly NameValueCollection appSettings;

    public ServerFixture() : this(null) { }

    /// <summary>Runs script, a test's own script that runs server.py, in its place.</summary>
    protected ServerFixture(string script)
    {
        int port = FreePort(), smtpPort = FreePort();
        Directory.CreateDirectory(MailDir);
        Subscriptions = MailDir + ".subscriptions.txt";
        string args = "\"" + (script ?? Path.Combine(Root, "stubs", "server", "server.py")) + "\" --port " + port
            + " --smtp-port " + smtpPort + " --mail-dir \"" + MailDir + "\" --subscriptions \"" + Subscriptions + "\" --log \"" + MailDir + ".log\"";
        process = Process.Start(new ProcessStartInfo("python3", args) { UseShellExecute = false });
        BaseUrl = "http://127.0.0.1:" + port + "/";
        for (int i = 0; i < 100; i++)
        {
            try { new WebClient().DownloadString(BaseUrl + "fenreza/config/config.txt"); break; }
            catch (WebException) { Thread.Sleep(100); }
        }
        appSettings = new NameValueCollection { { "smtp.ym.163.com", "127.0.0.1" }, { "smtp.126.com", "127.0.0.1" }, { "smtpPort", smtpPort.ToString() } };
        Use();
    }

    /// <summary>Points the program's server and mail settings at this stand-in.</summary>
    public void Use()
    {
        CommonData.sHttp = CommonData.sEngineHttp = BaseUrl;
        CommonData.appSettings = appSettings;
    }

    /// <summary>Runs send and returns the newest mail the SMTP stand-in holds once one more has come (or 5 s have passed).</summary>
    public string Mail(Action send)
    {
        int before = Directory.GetFiles(MailDir).Length;
        send();
        for (int i = 0; i < 50 && Directory.GetFiles(MailDir).Length == before; i++) Thread.Sleep(100);
        return File.ReadAllText(Directory.GetFiles(MailDir).OrderBy(f => f).Last());
    }

    private static int FreePort()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        return port;
    }

    private static string FindRoot(string dir)
    {
        while (!File.Exists(Path.Combine(dir, "NortaZa.sln")))
            dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
        return dir;
    }

    public void Dispose()
    {
        process.Kill();
        process.WaitForExit();
    }
}

[CollectionDefinition("server")]
public class ServerCollection : ICollectionFixture<ServerFixture> { }
