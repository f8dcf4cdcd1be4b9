using System;
using System.Collections.Generic;

namespace Velrivex.Events
{
	/// <summary>
	/// The game's event hub: observers listen for an event by name and are called, in the order
	/// they were added, with the Parameters that the poster sends.
	/// </summary>
	public class EventBroadcaster
	{
		private static EventBroadcaster instance;
		public static EventBroadcaster Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new EventBroadcaster();
				}
				return instance;
			}
		}

		private readonly Dictionary<string, List<Action<Parameters>>> observers = new Dictionary<string, List<Action<Parameters>>>();

		public void AddObserver(string eventName, Action<Parameters> action)
		{
			List<Action<Parameters>> actions;
			if (!observers.TryGetValue(eventName, out actions))
			{
				actions = new List<Action<Parameters>>();
				observers.Add(eventName, actions);
			}
			actions.Add(action);
		}

		/// <summary>
		/// Removes every observer of the event.
		/// </summary>
		public void RemoveObserver(string eventName)
		{
			observers.Remove(eventName);
		}

		/// <summary>
		/// Removes one observer of the event, leaving the others.
		/// </summary>
		public void RemoveActionAtObserver(string eventName, Action<Parameters> action)
		{
			List<Action<Parameters>> actions;
			if (observers.TryGetValue(eventName, out actions))
			{
				actions.Remove(action);
			}
		}

		public void PostEvent(string eventName, Parameters param = null)
		{
			List<Action<Parameters>> actions;
			if (observers.TryGetValue(eventName, out actions))
			{
				foreach (Action<Parameters> action in actions.ToArray())
				{
					action(param);
				}
			}
		}
	}
}
