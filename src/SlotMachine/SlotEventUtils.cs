using Velrivex.Events;

namespace SlotMachine
{
	/// <summary>
	/// The slot machine's shared calls: the machine's focus and the events for the HUD.
	/// </summary>
	public class SlotEventUtils
	{
		public const string UPDATE_COINS_UI = "UPDATE_PLAYER_COINS_UI";

		/// <summary>
		/// false takes the machine's focus for the owner, true gives it back.
		/// </summary>
		public static void SetMachineFocus(bool focus, string owner)
		{
			SlotMachineManager.Instance.SetFocus(focus, owner);
		}

		public static void PostBroadCast(string eventName)
		{
			EventBroadcaster.Instance.PostEvent(eventName);
		}

		/// <summary>
		/// Has the coins UI count to the player's coins after the delay, in seconds.
		/// </summary>
		public static void UpdatePlayerCoinsUI(float delay)
		{
			Parameters param = new Parameters();
			param.AddParameter("coins", SlotPlayerManager.Coins);
			param.AddParameter("delay", delay);
			EventBroadcaster.Instance.PostEvent(UPDATE_COINS_UI, param);
		}
	}
}
