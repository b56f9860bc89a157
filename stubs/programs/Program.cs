// Stand-in for the programs NortaZa starts: iexplore.exe (opens a page) and LiveUpdate.exe (the online
// updater, started with /s/v/qn). It opens and installs nothing: it appends its arguments as one line
// to <own name>.log beside itself (iexplore.log, LiveUpdate.log).
using System;
using System.IO;
using System.Reflection;

static class Program
{
    static void Main(string[] args)
    {
        string exe = Assembly.GetEntryAssembly().Location;
        // Started as StartupPath + "\\LiveUpdate.exe", Mono keeps the backslash in the name.
        if (Path.DirectorySeparatorChar == '/') exe = exe.Replace('\\', '/');
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(exe), Path.GetFileNameWithoutExtension(exe) + ".log"),
            string.Join(" ", args) + Environment.NewLine);
    }
}
