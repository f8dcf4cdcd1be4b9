using System;
using System.Collections.Generic;

namespace GarlaTor.Core
{
	/// <summary>
	/// The analytics events, one instance of each kind. The analytics server is not here: the
	/// events go to the log.
	/// </summary>
	public class AnalyticsEventManager
	{
		private static readonly AnalyticsEventManager instance = new AnalyticsEventManager();
		private readonly Dictionary<Type, object> events = new Dictionary<Type, object>();

		public static AnalyticsEventManager GetInstance()
		{
			return instance;
		}

		public T GetEvent<T>() where T : new()
		{
			object analyticsEvent;
			if (!events.TryGetValue(typeof(T), out analyticsEvent))
			{
				analyticsEvent = new T();
				events.Add(typeof(T), analyticsEvent);
			}
			return (T)analyticsEvent;
		}
	}
}
