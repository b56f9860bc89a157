/*
 * Fills a WebBrowser with video content in two ways. DisHeadRadio injects a fragment fetched from
 * a site into the page already loaded. ScrollHeadRadio builds a whole page from local templates
 * plus one image link per WebPage in a list.
 */
using System;
using System.Collections;
using System.Net;
using System.Text;
using System.Windows.Forms;

public class RadioDisplay
{
	/// <summary>
	/// Needs wb to be showing a document that has an element with id head; otherwise GetElementById
	/// returns null and the assignment throws. The fragment is cut by RegexPat.GetSpecifyContent,
	/// using the ul start tag and the closing ul as bounds.
	/// </summary>
	public void DisHeadRadio(WebBrowser wb)
	{
		string html = null;
		HttpWeb httpWeb = null;
		html = "";
		httpWeb = new HttpWeb();
		html = httpWeb.GetGetSource("http://v.sogou.com", "", null);
		html = RegexPat.GetSpecifyContent(html, "<ul class=\"hot_news fl w_h1\">", "</ul>");
		wb.Document.GetElementById("head").InnerHtml = html;
	}

	public void ScrollHeadRadio(WebBrowser wb, ArrayList ary, string fileName)
	{
		StringBuilder stringBuilder = null;
		string title = null;
		WebPage current;
		IEnumerator enumerator;
		ReadWriteTxt readWriteTxt;
		string scrollScript;
		string picFoot;
		string picHead;
		string item;
		string imgSrc;
		string href = null;
		imgSrc = null;
		item = null;
		picHead = null;
		picFoot = null;
		scrollScript = null;
		readWriteTxt = null;
		enumerator = null;
		current = null;
		stringBuilder = new StringBuilder();
		title = "";
		href = "";
		imgSrc = "";
		item = "";
		picHead = "";
		picFoot = "";
		scrollScript = "";
		readWriteTxt = new ReadWriteTxt();
		// The pic folder under fileName must hold scroll.js, pic1.html and pic2.html. The page is
		// built in this order: the script, the opening template, the items, the closing template,
		// then a total line.
		scrollScript = readWriteTxt.ReadTxt(fileName + "\\pic\\scroll.js");
		picHead = readWriteTxt.ReadTxt(fileName + "\\pic\\pic1.html");
		picFoot = readWriteTxt.ReadTxt(fileName + "\\pic\\pic2.html");
		stringBuilder.Append("<script>");
		stringBuilder.Append(scrollScript);
		stringBuilder.Append("</script>");
		stringBuilder.Append(picHead);
		enumerator = ary.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				current = (WebPage)enumerator.Current;
				// The lookbehind needs a character other than a period before src, so text like
				// img.src= is not matched. Quotes and whitespace end the captured URL.
				imgSrc = RegexPat.GetRegexStr(current.GetHtmlContent(), "(?<=[^.]src\\s*=\\s*['\"\"]?)(?<url>(http://)?[^'\"\"\\s]+)");
				href = current.href;
				title = current.name;
				// The href, image URL and title are HTML-encoded, so quotes or angle brackets in
				// the data cannot break out of the attribute values.
				item = "<li><a href=\"" + WebUtility.HtmlEncode(href) + "\" target=\"blank\"><img src=\"" + WebUtility.HtmlEncode(imgSrc) + "\" width=\"135\" height=\"75\" alt=\"" + WebUtility.HtmlEncode(title) + "\" border=\"0\"/></a></li>\n";
				stringBuilder.Append(item);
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
		stringBuilder.Append(picFoot);
		stringBuilder.Append("<br>");
		stringBuilder.Append("<center>总共搜索到" + ary.Count + "条数据</center>");
		// Each $count placeholder in the templates becomes the item count; for example, a list of
		// 12 entries turns $count into 12.
		wb.DocumentText = stringBuilder.ToString().Replace("$count", ary.Count.ToString());
	}
}
