using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// What the tests share: the forms' private members by reflection, and the message boxes and
/// dialogs a job shows, closed by a timer so the job runs on.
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

    /// <summary>A mail's attachment: the base64 part after its content-disposition header, as UTF-8 text.</summary>
    public static string Attachment(string eml)
    {
        string attachment = eml.Substring(eml.IndexOf("content-disposition: attachment"));
        return Encoding.UTF8.GetString(Convert.FromBase64String(attachment.Substring(attachment.IndexOf("\n\n")).Split('-')[0]));
    }

    /// <summary>Runs action while a timer closes every message box and dialog (or hands the dialogs to answer), and returns the boxes' texts.</summary>
    public static List<string> ClosingDialogs(Action action, Action<Form> answer = null)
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
                if (text == null && answer != null) answer(f);
                else f.Close();
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Dispose(); }
        return texts;
    }
}
