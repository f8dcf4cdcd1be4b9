namespace SlotMachine.Math
{
	/// <summary>
	/// What a line's streak computation reads of a theme: which items are wild or special, and
	/// what a streak pays.
	/// </summary>
	public class ReelStatsLineAnalysisData
	{
		public readonly ReelStatsData statsData;

		public ReelStatsLineAnalysisData(ReelStatsData statsData)
		{
			this.statsData = statsData;
		}

		/// <summary>
		/// Payout per line bet of count items in a row; 0 for no item or a count with no payout.
		/// </summary>
		public long GetPayout(int item, int count)
		{
			if (item < 0 || item >= statsData.reelItemPayout.Length || count <= 0)
				return 0;
			int[] payoutPerRow = statsData.reelItemPayout[item].payoutPerRow;
			return count <= payoutPerRow.Length ? payoutPerRow[count - 1] : 0;
		}
	}
}
