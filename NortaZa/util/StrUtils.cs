/*
 * Shared static helpers for strings, web addresses and the registry. getPropertiesReg and
 * setPropertiesReg read and write a value under a given key of HKEY_CURRENT_USER (such as
 * CommonData.strReg); a value that cannot be read comes back as "". getNumber takes the number out
 * of a text and negates it, so "3天前" (3 days ago) gives -3, which the crawlers add to the current
 * time to date a page back.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Microsoft.Win32;

/// <summary>
/// 字符串处理
/// </summary>
public class StrUtils
{
    /// <summary>
    /// 相对地址转为绝对地址
    /// </summary>
    public static string ConvertToAbsoluteUrl(string baseUrl, string url)
    {
        return new Uri(new Uri(baseUrl), url).ToString();
    }

    /// <summary>
    /// 整理网页中取得的地址：去空白、还原 &amp;amp; 等实体
    /// </summary>
    public static string FormatUrl(string url)
    {
        return HttpUtility.HtmlDecode(url.Trim());
    }

    /// <summary>
    /// 清除浏览器Cookie
    /// </summary>
    public static void DeleteCookie()
    {
        string path = Environment.GetFolderPath(Environment.SpecialFolder.Cookies);
        if (Directory.Exists(path))
        {
            foreach (string file in Directory.GetFiles(path))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// 按指定编码对文本做网址编码，如 gb2Ansi("中文", "GBK")
    /// </summary>
    public static string gb2Ansi(string str, string encoding)
    {
        return HttpUtility.UrlEncode(str, Encoding.GetEncoding(encoding));
    }

    /// <summary>
    /// 取文本中的数字(取负)：“3天前”得 -3
    /// </summary>
    public static double getNumber(string str)
    {
        return -double.Parse(Regex.Match(str, @"\d+(\.\d+)?").Value);
    }

    /// <summary>
    /// 读注册表 HKEY_CURRENT_USER\strReg 下的 name，没有时返回 ""
    /// </summary>
    public static string getPropertiesReg(string strReg, string name)
    {
        RegistryKey regKey = Registry.CurrentUser.OpenSubKey(strReg);
        if (regKey == null)
        {
            return "";
        }
        object value = regKey.GetValue(name);
        regKey.Close();
        return value == null ? "" : value.ToString();
    }

    /// <summary>
    /// 写注册表 HKEY_CURRENT_USER\strReg 下的 name
    /// </summary>
    public static void setPropertiesReg(string strReg, string name, string value)
    {
        RegistryKey regKey = Registry.CurrentUser.CreateSubKey(strReg);
        regKey.SetValue(name, value);
        regKey.Close();
    }

    /// <summary>
    /// 字符串长度，汉字按两个字节算
    /// </summary>
    public static int GetStringLength(string str)
    {
        return Encoding.GetEncoding("GBK").GetByteCount(str);
    }

    /// <summary>
    /// 是否联网：有一个未断开的网络接口(含本机回环)即为联网
    /// </summary>
    public static bool InternetGetConnectedState(int description, int reservedValue)
    {
        foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
        {
            if (ni.OperationalStatus != OperationalStatus.Down)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否为邮件地址
    /// </summary>
    public static bool IsEmail(string str)
    {
        return Regex.IsMatch(str, @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
    }

    /// <summary>
    /// 是否为文件夹
    /// </summary>
    public static bool IsFolder(string path)
    {
        return Directory.Exists(path);
    }

    /// <summary>
    /// 是否全为数字
    /// </summary>
    public static bool IsNumeric(string str)
    {
        return Regex.IsMatch(str, "^[0-9]+$");
    }

    /// <summary>
    /// 把 strs 中的每个字符串都替换为 newStr
    /// </summary>
    public static string replaceAll(string str, string[] strs, string newStr)
    {
        foreach (string s in strs)
        {
            str = str.Replace(s, newStr);
        }
        return str;
    }
}

namespace NortaZa.util
{
    /// <summary>
    /// Login 中写作 util.StrUtils，与全局 StrUtils 同一套方法
    /// </summary>
    public class StrUtils : global::StrUtils
    {
    }
}
