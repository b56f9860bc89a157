using System;
using System.Collections;

internal class ReverserClass : IComparer
{
	int System.Collections.IComparer.Compare(object x, object y)
	{
		int num;
		TimeSpan timeSpan1;
		TimeSpan timeSpan3 = new TimeSpan();
		timeSpan1 = new TimeSpan();
		num = 0;
		try
		{
			TimeSpan timeSpan4 = new TimeSpan(DateTime.Parse(((WebPage)x).pubDate).Ticks);
			timeSpan3 = timeSpan4;
			TimeSpan timeSpan5 = new TimeSpan(DateTime.Parse(((WebPage)y).pubDate).Ticks);
			timeSpan1 = timeSpan5;
			num = TimeSpan.Compare(timeSpan1, timeSpan3);
		}
		catch (Exception exception)
		{
		}
		return num;
	}
}
