// Stand-in for the Windows Script Host Object Model (COM library IWshRuntimeLibrary), with which
// Favorite makes bookmarks: CreateShortcut gives an Internet shortcut whose Save writes a .url file.
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShell_Class
    {
        object CreateShortcut(string PathLink);
    }

    public class IWshShell_ClassClass : IWshShell_Class
    {
        public object CreateShortcut(string PathLink) { return new WshURLShortcut(PathLink); }
    }

    public interface IWshURLShortcut
    {
        string TargetPath { get; set; }
        void Save();
    }

    internal class WshURLShortcut : IWshURLShortcut
    {
        private readonly string fullName;
        internal WshURLShortcut(string fullName) { this.fullName = fullName; }

        public string TargetPath { get; set; }

        /// <summary>Writes the Internet-shortcut file at the path given to CreateShortcut.</summary>
        public void Save()
        {
            File.WriteAllText(fullName, "[InternetShortcut]\r\nURL=" + TargetPath + "\r\n", Encoding.Default);
        }
    }
}
