using System;
using System.Runtime.CompilerServices;

namespace NortaZa
{
	public class Times
	{
		private static DateTime startTime;

		private static DateTime endTime;

		public static TimeSpan span;

		public static string timesCount;

		public static long stopTime;

		static Times()
		{
			startTime = new DateTime();
			endTime = new DateTime();
			span = new TimeSpan();
			Times.stopTime = 0;
		}

		public Times()
		{
		}

		public static float getAllSecondes()
		{
			Times.setEndTime();
			float single = (float)(Times.span.Days * 3600 * 24 + Times.span.Hours * 3600 + Times.span.Minutes * 60 + Times.span.Seconds + Times.span.Milliseconds / 1000f);
			return single;
		}

		public static int getMilliseconds()
		{
			return Times.span.Milliseconds;
		}

		public static int getMinutes()
		{
			return Times.span.Minutes;
		}

		public static int getOurs()
		{
			return Times.span.Hours;
		}

		public static DateTime getStartTime()
		{
			return Times.startTime;
		}

		public static int getSeconds()
		{
			return Times.span.Seconds;
		}

		public static void setEndTime()
		{
			Times.endTime = DateTime.Now;
			TimeSpan timeSpan = new TimeSpan(Times.startTime.Ticks);
			TimeSpan timeSpan1 = new TimeSpan(Times.endTime.Ticks + (long)Times.stopTime);
			TimeSpan timeSpan2 = timeSpan.Subtract(timeSpan1);
			Times.span = timeSpan2.Duration();
			int seconds = Times.span.Seconds;
			int minutes = Times.span.Minutes;
			int hours = Times.span.Hours;
			int days = Times.span.Days;
			string days1 = days.ToString();
			string str = string.Concat(days1, "天");
			days = hours;
			days1 = days.ToString();
			str = string.Concat(str, days1);
			str = string.Concat(str, "小时");
			days = minutes;
			days1 = days.ToString();
			str = string.Concat(str, days1);
			str = string.Concat(str, "分钟");
			days = seconds;
			days1 = days.ToString();
			Times.timesCount = string.Concat(str, days1);
			Times.timesCount = string.Concat(Times.timesCount, "秒");
		}

		public static void setStartTime()
		{
			Times.startTime = DateTime.Now;
		}

		public static void showMessage(string msg)
		{
			CYMessageBox.Show(string.Concat(msg, Times.timesCount), "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Information);
		}
	}
}
