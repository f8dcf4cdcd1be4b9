using System;
using System.Globalization;
using UnityEngine;

namespace SlotMachine
{
	/// <summary>
	/// Schedules by key, each kept in PlayerPrefs as its end time.
	/// </summary>
	public class PrefScheduler
	{
		private static string PrefsKey(string key)
		{
			return "schedule_" + key;
		}

		public static void StartSchedule(string key, TimeSpan duration)
		{
			PlayerPrefs.SetString(PrefsKey(key), (DateTime.Now + duration).ToString("o"));
		}

		private static TimeSpan TimeLeft(string key)
		{
			DateTime end;
			if (!DateTime.TryParse(PlayerPrefs.GetString(PrefsKey(key), string.Empty), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out end))
			{
				return TimeSpan.Zero;
			}
			return end - DateTime.Now;
		}

		/// <summary>
		/// True when the key has no schedule or its end has passed.
		/// </summary>
		public static bool IsPassSchedule(string key)
		{
			return TimeLeft(key) <= TimeSpan.Zero;
		}

		/// <summary>
		/// The time left of the key's schedule, in the given short form.
		/// </summary>
		public static string GetScheduleProgress(string key, TimeHelper.TimeShortcutType type)
		{
			TimeSpan left = TimeLeft(key);
			return TimeHelper.ToShortcut(left > TimeSpan.Zero ? left : TimeSpan.Zero, type);
		}
	}
}
