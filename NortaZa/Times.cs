/*
 * A static timer shared across the program. setStartTime records the current time. setEndTime
 * measures from that time to now plus stopTime ticks, stores the duration in span, and stores a
 * days/hours/minutes/seconds text in timesCount. The get methods return span as left by the last
 * setEndTime, except getAllSecondes, which calls setEndTime first.
 */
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
			// Adds each part of span in seconds; for example, 1 day 2 h 3 min 4 s 500 ms gives
			// 86400 + 7200 + 180 + 4 + 0.5 = 93784.5.
			return Times.span.Days * 3600 * 24 + Times.span.Hours * 3600 + Times.span.Minutes * 60 + Times.span.Seconds + Times.span.Milliseconds / 1000f;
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
			TimeSpan start = new TimeSpan(Times.startTime.Ticks);
			TimeSpan end = new TimeSpan(Times.endTime.Ticks + Times.stopTime);
			// Duration keeps the result non-negative whichever time is later. stopTime is counted
			// in 100 ns ticks and added to the end time.
			Times.span = start.Subtract(end).Duration();
			int seconds = Times.span.Seconds;
			int minutes = Times.span.Minutes;
			int hours = Times.span.Hours;
			int days = Times.span.Days;
			Times.timesCount = days + "天" + hours + "小时" + minutes + "分钟" + seconds + "秒";
		}

		public static void setStartTime()
		{
			Times.startTime = DateTime.Now;
		}

		public static void showMessage(string msg)
		{
			// timesCount is null until setEndTime has run, and in that case only msg is shown.
			CYMessageBox.Show(msg + Times.timesCount, "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Information);
		}
	}
}
