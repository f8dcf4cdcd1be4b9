using System.Collections.Generic;

namespace Velrivex.Events
{
	/// <summary>
	/// Named values sent with an event.
	/// </summary>
	public class Parameters
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public void AddParameter(string key, object value)
		{
			values[key] = value;
		}

		/// <summary>
		/// The value under key, or defaultValue when there is none of type T.
		/// </summary>
		public T GetParameter<T>(string key, T defaultValue)
		{
			object value;
			if (values.TryGetValue(key, out value) && value is T)
			{
				return (T)value;
			}
			return defaultValue;
		}
	}
}
