using Velrivex.Events;

namespace SlotMachine
{
	/// <summary>
	/// The slot machine's shared calls: the machine's focus and the events for the HUD.
	/// </summary>
	public class SlotEventUtils
	{
		public const string UPDATE_COINS_UI = "UPDATE_PLAYER_COINS_UI";
		public const string UPDATE_GEMS_UI = "UPDATE_PLAYER_GEMS_UI";
		public const string SHOW_COINS_VFX = "SHOW_COINS_VFX";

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
	
		public static void UpdatePlayerGemsUI()
		{
			EventBroadcaster.Instance.PostEvent(UPDATE_GEMS_UI);
		}

		/// <summary>
		/// Has the HUD burst coins into the coins counter.
		/// </summary>
		public static void ShowCoinsWonVFX(VFXCoins.Modes mode)
		{
			Parameters param = new Parameters();
			param.AddParameter("mode", mode);
			EventBroadcaster.Instance.PostEvent(SHOW_COINS_VFX, param);
		}

		/// <summary>
		/// Has the HUD burst coins from one point to another after the delay, in seconds.
		/// </summary>
		public static void ShowCoinsVFX(UnityEngine.Vector3 from, UnityEngine.Vector3 to, VFXCoins.Modes mode, float delay)
		{
			Parameters param = new Parameters();
			param.AddParameter("from", from);
			param.AddParameter("to", to);
			param.AddParameter("mode", mode);
			param.AddParameter("delay", delay);
			EventBroadcaster.Instance.PostEvent(SHOW_COINS_VFX, param);
		}
	}
}
