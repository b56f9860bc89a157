using System;
using System.Collections;
using System.Net;
using System.Text;
using System.Windows.Forms;

public class RadioDisplay
{
	public void DisHeadRadio(WebBrowser wb)
	{
		string str = null;
		HttpWeb httpWeb = null;
		str = "";
		httpWeb = new HttpWeb();
		str = httpWeb.GetGetSource("http://v.sogou.com", "", null);
		str = RegexPat.GetSpecifyContent(str, "<ul class=\"hot_news fl w_h1\">", "</ul>");
		wb.Document.GetElementById("head").InnerHtml = str;
	}

	public void ScrollHeadRadio(WebBrowser wb, ArrayList ary, string fileName)
	{
		StringBuilder stringBuilder = null;
		string empty = null;
		WebPage current;
		IEnumerator enumerator;
		ReadWriteTxt readWriteTxt;
		string str;
		string str1;
		string str2;
		string str3;
		string str5;
		string str6 = null;
		str5 = null;
		str3 = null;
		str2 = null;
		str1 = null;
		str = null;
		readWriteTxt = null;
		enumerator = null;
		current = null;
		stringBuilder = new StringBuilder();
		empty = "";
		str6 = "";
		str5 = "";
		str3 = "";
		str2 = "";
		str1 = "";
		str = "";
		readWriteTxt = new ReadWriteTxt();
		str = readWriteTxt.ReadTxt(string.Concat(fileName, "\\pic\\scroll.js"));
		str2 = readWriteTxt.ReadTxt(string.Concat(fileName, "\\pic\\pic1.html"));
		str1 = readWriteTxt.ReadTxt(string.Concat(fileName, "\\pic\\pic2.html"));
		stringBuilder.Append("<script>");
		stringBuilder.Append(str);
		stringBuilder.Append("</script>");
		stringBuilder.Append(str2);
		enumerator = ary.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				current = (WebPage)enumerator.Current;
				empty = current.GetHtmlContent();
				str5 = RegexPat.GetRegexStr(empty, "(?<=[^.]src\\s*=\\s*['\"\"]?)(?<url>(http://)?[^'\"\"\\s]+)");
				str6 = current.href;
				empty = current.name;
				str3 = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("<li><a href=\"", WebUtility.HtmlEncode(str6)), "\" target=\"blank\"><img src=\""), WebUtility.HtmlEncode(str5)), "\" width=\"135\" height=\"75\" alt=\""), WebUtility.HtmlEncode(empty)), "\" border=\"0\"/></a></li>\n");
				stringBuilder.Append(str3);
			}
		}
		finally
		{
			IDisposable disposable = enumerator as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		stringBuilder.Append(str1);
		stringBuilder.Append("<br>");
		stringBuilder.Append(string.Concat(string.Concat("<center>总共搜索到", ary.Count), "条数据</center>"));
		int count = ary.Count;
		wb.DocumentText = stringBuilder.ToString().Replace("$count", count.ToString());
	}
}
