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
	}
}
