using System;
using System.Globalization;

namespace SlotMachine.Math
{
	/// <summary>
	/// A theme's own settings, as key and value text.
	/// </summary>
	[Serializable]
	public class ReelCustomData
	{
		[Serializable]
		public class Entry
		{
			public string key;
			public string value;
		}

		public Entry[] values = new Entry[0];

		/// <summary>
		/// The value under key as a T, or defaultValue when there is none or it doesn't read as a T.
		/// </summary>
		public T GetData<T>(string key, T defaultValue)
		{
			foreach (Entry entry in values)
			{
				if (entry.key == key)
				{
					try
					{
						return (T)Convert.ChangeType(entry.value, typeof(T), CultureInfo.InvariantCulture);
					}
					catch (FormatException)
					{
						return defaultValue;
					}
				}
			}
			return defaultValue;
		}
	}
}
