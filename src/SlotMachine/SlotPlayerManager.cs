using System;
using UnityEngine;

namespace SlotMachine
{
	/// <summary>
	/// The player's coins, kept in PlayerPrefs; a new player starts from the balance in
	/// Resources/PlayerSettings.
	/// </summary>
	public class SlotPlayerManager : MonoBehaviour
	{
		private const string COINS_KEY = "player_coins";

		[Serializable]
		private class PlayerSettings
		{
			public long startingCoins;
		}

		private static SlotPlayerManager instance;
		public static SlotPlayerManager Instance
		{
			get { return instance; }
		}

		public static long Coins
		{
			get
			{
				long coins;
				if (long.TryParse(PlayerPrefs.GetString(COINS_KEY, string.Empty), out coins))
				{
					return coins;
				}
				return JsonUtility.FromJson<PlayerSettings>(Resources.Load<TextAsset>("PlayerSettings").text).startingCoins;
			}
		}

		private void Awake()
		{
			instance = this;
		}

		private void OnDestroy()
		{
			if (instance == this)
			{
				instance = null;
			}
		}

		/// <summary>
		/// Adds the amount (taken away when below 0) and, with updateUI, has the coins UI show it.
		/// </summary>
		public void AddCoins(long amount, bool updateUI)
		{
			PlayerPrefs.SetString(COINS_KEY, (Coins + amount).ToString());
			if (updateUI)
			{
				SlotEventUtils.UpdatePlayerCoinsUI(0f);
			}
		}
	}
}
