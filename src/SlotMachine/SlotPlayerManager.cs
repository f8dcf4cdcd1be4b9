using System;
using UnityEngine;
using UnityEngine.Purchasing;
using Velrivex.Events;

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
		private static long? startingCoins;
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
				if (!startingCoins.HasValue)
				{
					startingCoins = JsonUtility.FromJson<PlayerSettings>(Resources.Load<TextAsset>("PlayerSettings").text).startingCoins;
				}
				return startingCoins.Value;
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
	
		/// <summary>
		/// Buys the product from the app store; its answer is posted as IAP_PURCHASE_SUCCESS or
		/// IAP_PURCHASE_FAILED with the productId.
		/// </summary>
		public void Buy(string productId)
		{
			StoreController.InitiatePurchase(productId, (product, reason) =>
			{
				Parameters param = new Parameters();
				param.AddParameter("productId", product);
				param.AddParameter("reason", reason);
				EventBroadcaster.Instance.PostEvent("IAP_PURCHASE_FAILED", param);
			});
		}

		/// <summary>
		/// The debug mode grants a second chance without gems; without the game's debug tools it
		/// is off.
		/// </summary>
		public bool IsDebugMode()
		{
			return false;
		}
	}
}
