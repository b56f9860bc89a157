/*
 * Regex helpers that cut HTML result pages into pieces: text between two markers, anchor links
 * with their href and inner text, the next-page link, and tag stripping. The crawler chains them:
 * marker extraction isolates result blocks, the anchor pattern pulls links out of each block, and
 * the next-page pair decides whether paging continues. Most helpers catch regex errors and return
 * an empty string, an empty list or null instead of throwing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
using System.Collections;

/// <summary>
/// Summary description for RegexPat
/// </summary>
public class RegexPat
{
    /// <summary>
    /// 查找文本指定部分
    /// </summary>
    /// <param name="str"></param>
    /// <param name="strFirst"></param>
    /// <param name="strEnd"></param>
    /// <returns></returns>
    public static string GetSpecifyContent(string str, string strFirst, string strEnd)
    {
        string pattern = null;
        Regex re = null;
        MatchCollection mc = null;

        IEnumerator ir = null;
        Match ma = null;
        // The markers go into the pattern as regex text, not escaped, and the lookbehind and
        // lookahead keep them out of the result. The lazy middle stops at the nearest end marker.
        // Example: "<b>x</b><b>y</b>" with markers <b> and </b> gives "xy", because all matches
        // are joined with no separator. A null marker reaches the check below, which gives "".
        pattern = "(?<=" + strFirst?.Trim() + @")[.\s\S]*?(?=" + strEnd?.Trim() + ")";

        re = new Regex(pattern, RegexOptions.Multiline | RegexOptions.Singleline);

        //规则为null的情况
        if (null != strFirst && null != strEnd && !strFirst.Equals("") && !strEnd.Equals(""))
        {
            mc = re.Matches(str);
            str = "";
            ir = mc.GetEnumerator();
            while (ir.MoveNext())
            {
                ma = (Match)ir.Current;
                str += ma.Value;
            }
        }
        else
        {
            str = "";
        }
        return str;

    }

    /// <summary>
    /// 查文本中指定文本列表
    /// </summary>
    /// <param name="str"></param>
    /// <param name="strFirst"></param>
    /// <param name="strEnd"></param>
    /// <returns></returns>
    public static IList GetILSpecifyContent(string str, string strFirst, string strEnd)
    {
        string pattern = null;
        MatchCollection mc = null;
        IList ilContents = null;
        IEnumerator ir = null;
        Match ma = null;
        Regex re = null;

        ilContents = new ArrayList();
        // Uses the same pattern as GetSpecifyContent, but each match stays a separate list item,
        // which lets the caller handle each result block on its own. The list is empty when either
        // marker is empty or nothing matches.
        pattern = "(?<=" + strFirst.Trim() + @")[.\s\S]*?(?=" + strEnd.Trim() + ")";

        re = new Regex(pattern, RegexOptions.Multiline | RegexOptions.Singleline);

        if (!strFirst.Equals("") && !strEnd.Equals(""))
        {
            mc = re.Matches(str);
            ir = mc.GetEnumerator();
            while (ir.MoveNext())
            {
                ma = (Match)ir.Current;
                ilContents.Add(ma.Value);
            }
        }
        return ilContents;

    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static MatchCollection GetHref(string str)
    {
        string pattern = null;
        Regex re = null;

        // The href group takes a double-quoted, single-quoted or unquoted value; an unquoted value
        // stops at whitespace or '>'. The title group is the raw inner HTML up to the first </a>
        // or <a/>, so it may still contain tags.
        pattern = @"<a[\s\S]*?href=(""(?<href>[^""]*)""|'(?<href>[^']*)'|(?<href>[^>\s]*))[^>]*?>(?<title>[\s\S]*?)((</a>)|(<a/>))";
        re = new Regex(pattern, RegexOptions.IgnoreCase);
        return re.Matches(str);

    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string GetTitle(string str)
    {
        string pattern = null;
        Regex re = null;
        string title = null;
        title = "";
        try
        {
            pattern = @"<a[\s\S]*?href=(""(?<href>[^""]*)""|'(?<href>[^']*)'|(?<href>[^>\s]*))[^>]*?>(?<title>[\s\S]*?)((</a>)|(<a/>))";
            title = "";
            re = new Regex(pattern, RegexOptions.IgnoreCase);
            // Only the first anchor is read. With no anchor the group value is empty, so the
            // result is "".
            title = re.Match(str).Groups["title"].Value.Trim();
        }
        catch (Exception e)
        {
        }
        return title;
    }

    /// <summary>
    /// 是否存在下一页
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool GetExitNextPage(string str)
    {
        string pattern = null;
        Regex re = null;
        MatchCollection mc = null;
        string title = null;
        pattern = @"<a[\s\S]*?href=(""(?<href>[^""]*)""|'(?<href>[^']*)'|(?<href>[^>\s]*))[^>]*?>(?<title>[\s\S]*?)</a>";
        title = "";
        re = new Regex(pattern, RegexOptions.IgnoreCase);
        mc = re.Matches(str);
        // Scans from the last anchor backwards and returns true once any anchor's inner text
        // contains 下一页. Unlike GetHref, this pattern accepts only </a> as the closing tag.
        for (int i = mc.Count - 1; i >= 0; i--)
        {
            title = mc[i].Groups["title"].Value;
            if (title.IndexOf("下一页") >= 0)
            {
                return true;
            }

        }
        return false;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string GetNextPageHref(string str)
    {
        string pattern = null;
        Regex re = null;
        MatchCollection mc = null;
        string title = null;
        string href = null;

        pattern = @"<a[\s\S]*?href=(""(?<href>[^""]*)""|'(?<href>[^']*)'|(?<href>[^>\s]*))[^>]*?>(?<title>[\s\S]*?)</a>";
        title = "";
        href = ""; ;
        re = new Regex(pattern, RegexOptions.IgnoreCase);
        mc = re.Matches(str);
        // Uses the same pattern and backward scan as GetExitNextPage, so it returns the href of
        // the last anchor whose text contains 下一页, or "" when there is none. The href is returned
        // raw and may be relative.
        for (int i = mc.Count - 1; i >= 0; i--)
        {
            title = mc[i].Groups["title"].Value;
            if (title.IndexOf("下一页") >= 0)
            {
                href = mc[i].Groups["href"].Value;
                break;
            }
            else
            {
                continue;
            }

        }
        return href;
    }


    /// <summary>
    /// 清除html标记
    /// </summary>
    /// <param name="str"></param>
    /// <param name="aryTag"></param>
    /// <returns></returns>
    public static string ClearTag(string str, string[] aryTag)
    {
        string tag = null;
        for (int i = 0; i < aryTag.Length; i++)
        {
            tag = aryTag[i];
            // Removes each listed element together with its content. The lazy [\S\s]*? lets a
            // match span lines and stop at the first closing tag of that name.
            str = System.Text.RegularExpressions.Regex.Replace(str, @"<" + tag + @"[^>]*?>.*?[\S\s]*?</" + tag + ">", "", RegexOptions.IgnoreCase);
        }
        return str;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string ClearTag(string str)
    {
        // Deletes every tag but keeps the text between tags, so "<em>a</em> b" becomes "a b".
        str = System.Text.RegularExpressions.Regex.Replace(str, @"<[^>]*>", "", RegexOptions.IgnoreCase);   //替换<>之间的任意字符为空
        str = str.Trim();
        return str;
    }

    /// <summary>
    /// 根据正则替换文本中的子文本
    /// </summary>
    /// <param name="str"></param>
    /// <param name="pat"></param>
    /// <returns></returns>
    public static string ReplaceRegex(string str, string pat)
    {
        string replaceStr = null;
        Regex r = null;

        replaceStr = "";
        try
        {
            // An invalid pattern or null input ends in the catch and yields "", not the original
            // text. Otherwise every match is deleted.
            r = new Regex(pat);
            replaceStr = Regex.Replace(str, pat, "");
        }
        catch (Exception e)
        {
        }
        return replaceStr;
    }

    /// <summary>
    /// 获取正则匹配
    /// </summary>
    /// <param name="str"></param>
    /// <param name="pat"></param>
    /// <returns></returns>
    public static string GetRegexStr(string str, string pat)
    {
        string retStr = null;
        Regex r = null;

        retStr = "";
        try
        {
            r = new Regex(pat);
            // Only the first match is returned. No match gives "", and so does an invalid pattern.
            retStr = r.Match(str).Value;
        }
        catch (Exception e)
        {

        }
        return retStr;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="str"></param>
    /// <param name="pat"></param>
    /// <returns></returns>
    public static MatchCollection GetRegexMatches(string str, string pat)
    {
        Regex r = null;
        MatchCollection mc = null;

        try
        {
            r = new Regex(pat);
            // Returns null, not an empty collection, when the pattern is invalid, so callers must
            // check for null before enumerating.
            mc = r.Matches(str);
        }
        catch (Exception e)
        {
        }
        return mc;
    }

}
