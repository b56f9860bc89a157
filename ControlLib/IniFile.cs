/*
 * Looks up one value in an INI-style text file, rereading the whole file on each ReadString call;
 * nothing is cached.
 */
using System.IO;
using System.Text;

namespace ControlLib
{
    /// <summary>
    /// 读取ini配置文件
    /// </summary>
    public class IniFile
    {
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取[section]下key的值,文件或键不存在时返回defaultValue
        /// </summary>
        public string ReadString(string section, string key, string defaultValue)
        {
            if (!File.Exists(path))
                return defaultValue;
            string current = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.Default))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (current == section && line.IndexOf('=') > 0 && line.Substring(0, line.IndexOf('=')).Trim() == key)
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return defaultValue;
        }
    }
}
