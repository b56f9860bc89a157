/*
 * 字符串、网址与注册表的公共方法，全部为静态方法。
 * getPropertiesReg / setPropertiesReg 读写 HKEY_CURRENT_USER 下给定键(如 CommonData.strReg)的值，
 * 读不到时返回 ""。getNumber 取出文本中的数字并取负，"3天前" 得 -3，供发布日期往前推算，
 * 同质标记 "+3" / "-3" 亦得 -3。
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
