namespace SlotMachine.Reels.Analysis
{
	/// <summary>
	/// The best streak of one combination: its item, how many reels it runs, what it pays per
	/// line bet and which reels it covers.
	/// </summary>
	public class StreakResultData
	{
		public int streakItem = -1;
		public int streakCount;
		public long payout;
		public bool[] matches;
		public bool isWildStreak;
		public bool hasTwin;
	}
}
