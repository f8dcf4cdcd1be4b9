using UnityEngine;

namespace SlotMachine
{
	/// <summary>
	/// The player's bet per line.
	/// </summary>
	public class BetsManager : MonoBehaviour
	{
		private static BetsManager instance;
		public static BetsManager Instance
		{
			get { return instance; }
		}

		[SerializeField] private long currentBet = 5;

		public long CurrentBet
		{
			get { return currentBet; }
			set { currentBet = value; }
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
		/// Brings the coins UI in line with the player's coins, which are kept on this device,
		/// then calls onSynced.
		/// </summary>
		public void SyncCash(System.Action onSynced)
		{
			SlotEventUtils.UpdatePlayerCoinsUI(0f);
			if (onSynced != null)
			{
				onSynced();
			}
		}
	}
}
