using System;

namespace SlotMachine
{
	/// <summary>
	/// Short forms of a time span.
	/// </summary>
	public class TimeHelper
	{
		public enum TimeShortcutType
		{
			/// <summary>
			/// Minutes and seconds, "m:ss": 35 min 7 s gives "35:07".
			/// </summary>
			V1
		}

		public static string ToShortcut(TimeSpan time, TimeShortcutType type)
		{
			return string.Format("{0}:{1:00}", (int)time.TotalMinutes, time.Seconds);
		}
	}
}
