using Velrivex.Events;

namespace GarlaTor.Core
{
	/// <summary>
	/// Sends UI events, such as SHOW_GEM_PURCHASE_POPUP, to their observers.
	/// </summary>
	public class UIEventManager
	{
		public static void FireEvent(string eventName, Parameters param)
		{
			EventBroadcaster.Instance.PostEvent(eventName, param);
		}
	}
}
