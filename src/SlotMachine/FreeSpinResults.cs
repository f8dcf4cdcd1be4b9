using System.Collections.Generic;
using SlotMachine.Reels;

namespace SlotMachine
{
	/// <summary>
	/// The results of one round of free (or re-, or gift) spins, and whether its win has been
	/// gambled.
	/// </summary>
	public class FreeSpinResults
	{
		public readonly List<ReelResults> results = new List<ReelResults>();
		/// <summary>
		/// The round's win as the UI shows it; 0 until the UI counts it.
		/// </summary>
		public long displayedCoinWins;

		private bool usedForDoubleWin;

		public long GetTotalWins()
		{
			long total = 0;
			foreach (ReelResults result in results)
			{
				total += result.linePayout;
			}
			return total;
		}

		public bool HasBeenUsedInDoubleWin()
		{
			return usedForDoubleWin;
		}

		public void SetUsedForDoubleWin()
		{
			usedForDoubleWin = true;
		}
	}
}
