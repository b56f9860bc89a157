/*
 * Orders WebPage items newest first by comparing their parsed pubDate values as y against x. Any
 * parse or cast failure makes the pair compare equal.
 */
using System;
using System.Collections;

internal class ReverserClass : IComparer
{
	int System.Collections.IComparer.Compare(object x, object y)
	{
		int result;
		TimeSpan yTime;
		TimeSpan xTime = new TimeSpan();
		yTime = new TimeSpan();
		result = 0;
		try
		{
			xTime = new TimeSpan(DateTime.Parse(((WebPage)x).pubDate).Ticks);
			yTime = new TimeSpan(DateTime.Parse(((WebPage)y).pubDate).Ticks);
			result = TimeSpan.Compare(yTime, xTime);
		}
		catch (Exception)
		{
		}
		return result;
	}
}
