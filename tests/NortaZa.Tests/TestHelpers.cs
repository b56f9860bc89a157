using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// What the tests share: the forms' private members by reflection, a local page server, and the
/// message boxes and dialogs a job shows, closed by a timer so the job runs on.
/// </summary>
static class TestHelpers
{
    public const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public static object Field(object o, string name) { return o.GetType().GetField(name, All).GetValue(o); }

    public static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, All).Invoke(o, args); }

    /// <summary>The first sheet of an .xls file, read back with NPOI.</summary>
    public static NPOI.SS.UserModel.ISheet Sheet(string path)
    {
        using (FileStream fs = File.OpenRead(path)) return new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
    }

    /// <summary>Serves each request with page on a free local port (host is its address) until the listener is closed.</summary>
    public static System.Net.HttpListener Serve(Action<System.Net.HttpListenerContext> page, out string host)
    {
        System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        free.Start();
        host = "http://127.0.0.1:" + ((System.Net.IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        System.Net.HttpListener listener = new System.Net.HttpListener();
        listener.Prefixes.Add(host);
        listener.Start();
        new System.Threading.Thread(() =>
        {
            while (true)
            {
                System.Net.HttpListenerContext c;
                try { c = listener.GetContext(); } catch (Exception) { return; }
                page(c);
                c.Response.Close();
            }
        }) { IsBackground = true }.Start();
        return listener;
    }

    /// <summary>A mail's attachment: the base64 part after its content-disposition header, as UTF-8 text.</summary>
    public static string Attachment(string eml)
    {
        string attachment = eml.Substring(eml.IndexOf("content-disposition: attachment"));
        return Encoding.UTF8.GetString(Convert.FromBase64String(attachment.Substring(attachment.IndexOf("\n\n")).Split('-')[0]));
    }

    /// <summary>Runs action while a timer closes every message box and dialog, and returns the boxes' texts.</summary>
    public static List<string> ClosingDialogs(Action action)
    {
        List<string> texts = new List<string>();
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += delegate
        {
            foreach (Form f in new ArrayList(Application.OpenForms))
            {
                if (f is NortaZa.MrcMain || f is NortaZa.MrcMains || f is NortaZa.Login) continue; // closing a main window ends the process
                FieldInfo text = f.GetType().GetField("msgbox_text", All);
                if (text != null) texts.Add((string)text.GetValue(f));
                f.Close();
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Dispose(); }
        return texts;
    }

    /// <summary>
    /// Runs act while a timer hands each dialog that opens (once) to answer; returns the texts of the
    /// message boxes, which it answers Yes.
    /// </summary>
    public static List<string> Answering(Action<Form> answer, Action act)
    {
        List<string> boxes = new List<string>();
        Dictionary<Form, int> seen = new Dictionary<Form, int>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in new ArrayList(Application.OpenForms))
            {
                // answered the third tick after it is seen, once its modal loop runs
                if (!f.Visible || !f.Modal) continue;
                seen[f] = seen.ContainsKey(f) ? seen[f] + 1 : 0;
                if (seen[f] != 3) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    boxes.Add((string)f.GetType().GetField("msgbox_text", All).GetValue(f));
                    f.DialogResult = DialogResult.Yes;
                }
                else if (!(f is NortaZa.MrcMain)) f.BeginInvoke(answer, f); // out of the tick, so a box it opens is answered too
            }
        };
        timer.Start();
        try { act(); } finally { timer.Dispose(); }
        return boxes;
    }

    /// <summary>Answers an export's dialogs: every item in ExportOption, then path in the save dialog.</summary>
    public static Action<Form> ExportingAllTo(SaveFileDialog save, string path)
    {
        return f =>
        {
            if (f is NortaZa.ExportOption) { ((RadioButton)Field(f, "rbAll")).Checked = true; ((Button)Field(f, "btnSubmit")).PerformClick(); }
            else { save.FileName = path; f.DialogResult = DialogResult.OK; } // the save dialog
        };
    }
}
