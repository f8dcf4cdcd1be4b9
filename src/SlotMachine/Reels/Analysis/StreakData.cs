/*
 * SetupData takes a line's items and direction, AddReelsLimit may cap how many reels count, and
 * ComputeStreak then scores the line. ComputeStreak keeps the winning streak's item, count, payout
 * and twin flag on the instance and returns which reels that streak covers.
 * ComputeStreakForCombination does the scoring for any item array and also writes ValidWildStreak
 * and TotalWildCount as it goes. Wild and special roles and payouts come from the ReelStatsData
 * behind the given ReelStatsLineAnalysisData.
 */
using SlotMachine.Math;

namespace SlotMachine.Reels.Analysis
{
	/// <summary>
	/// Counts the streak along one line from the first reel: the run of one item, with wilds
	/// standing in for any item that is not special and twins counting as the item, against the
	/// run of wilds alone; the one that pays more wins.
	/// </summary>
	public class StreakData : IStreakData
	{
		public int StreakItem { get; set; }
		public int StreakCount { get; set; }
		public int WildItem { get; set; }
		public int Wild2Item { get; set; }
		public int Wild3Item { get; set; }
		public int Wild4Item { get; set; }
		public int Wild5Item { get; set; }
		public int WildFreeSpinItem { get; set; }
		public int WildStackedItem { get; set; }
		public int ValidWildStreak { get; set; }
		public int TotalWildCount { get; set; }
		public int TotalWild2Count { get; set; }
		public int TotalWild3Count { get; set; }
		public int TotalWild4Count { get; set; }
		public int TotalWild5Count { get; set; }
		public bool IsCountingWild { get; set; }
		public int[] ResultItems { get; set; }
		public StreakDirection Direction { get; set; }

		public ReelTwinItemsData TwinsData { get; set; }
		public bool HasTwin { get; private set; }
		public long Payout { get; private set; }

		/// <summary>
		/// -1, or any value up to 0, counts every reel; the cap holds for later computations until
		/// it is set again.
		/// </summary>
		private int reelsLimit = -1;

		public void SetupData(ILineResultData lineResult)
		{
			ResultItems = lineResult.StatItemIndices;
			Direction = lineResult.Direction;
			WildItem = lineResult.WildIdx;
			Wild2Item = lineResult.Wild2Idx;
			Wild3Item = lineResult.Wild3Idx;
			Wild4Item = lineResult.Wild4Idx;
			Wild5Item = lineResult.Wild5Idx;
			WildFreeSpinItem = lineResult.WildFreeSpinIdx;
			WildStackedItem = lineResult.WildStackedIdx;
		}

		/// <summary>
		/// Counts no further than limit reels; -1 or 0 counts all of them.
		/// </summary>
		public void AddReelsLimit(int limit = -1)
		{
			reelsLimit = limit;
		}

		public bool[] ComputeStreak(ReelStatsLineAnalysisData analysisData)
		{
			StreakResultData result = ComputeStreakForCombination(ResultItems, analysisData);
			StreakItem = result.streakItem;
			StreakCount = result.streakCount;
			IsCountingWild = result.isWildStreak;
			HasTwin = result.hasTwin;
			Payout = result.payout;
			return result.matches;
		}

		public StreakResultData ComputeStreakForCombination(int[] combinationItems, ReelStatsLineAnalysisData analysisData)
		{
			ReelStatsData stats = analysisData.statsData;
			// A cap above the number of reels counts them all: a cap of 3 on five reels gives 3,
			// and a cap of 7 gives 5.
			int limit = reelsLimit > 0 ? System.Math.Min(reelsLimit, combinationItems.Length) : combinationItems.Length;

			int wildRun = 0;
			while (wildRun < limit && stats.IsWildItem(combinationItems[wildRun]))
			{
				wildRun++;
			}
			ValidWildStreak = wildRun;
			TotalWildCount = 0;
			// Unlike wildRun, this counts wilds anywhere within the limit, so W A W gives a run of
			// 1 and a total of 2.
			for (int reel = 0; reel < limit; reel++)
			{
				if (stats.IsWildItem(combinationItems[reel]))
				{
					TotalWildCount++;
				}
			}

			StreakResultData result = new StreakResultData();
			// The array spans every reel, so reels past the limit or past the streak stay false.
			result.matches = new bool[combinationItems.Length];
			if (wildRun < limit)
			{
				int item = combinationItems[wildRun];
				bool special = stats.IsSpecialItem(item);
				// No wild stands in for a special item, so it pays only from the first reel.
				int count = (special && wildRun > 0) ? 0 : wildRun;
				bool twin = false;
				// When a special item follows wilds, count starts at 0, below wildRun, so the loop
				// never runs and the streak pays nothing. Example: W W A A B with A normal counts
				// reels 2 and 3, stops at B and gives a count of 4.
				while (count < limit && count >= wildRun)
				{
					int other = combinationItems[count];
					if (other == item || (!special && stats.IsWildItem(other)))
					{
						count++;
					}
					else if (TwinsData != null && TwinsData.AreTwins(item, other))
					{
						twin = true;
						count++;
					}
					else
					{
						break;
					}
				}
				result.streakItem = item;
				result.streakCount = count;
				result.payout = analysisData.GetPayout(item, count);
				result.hasTwin = twin;
			}

			// The wild run is paid as the item on the first reel, which may be any of the wilds.
			long wildPayout = wildRun > 0 ? analysisData.GetPayout(combinationItems[0], wildRun) : 0;
			// A line that is all wild within the limit takes the wild streak even when it pays 0,
			// as no other item was counted.
			if (wildRun > 0 && (wildPayout > result.payout || wildRun == limit))
			{
				result.streakItem = combinationItems[0];
				result.streakCount = wildRun;
				result.payout = wildPayout;
				result.isWildStreak = true;
				result.hasTwin = false;
			}

			for (int reel = 0; reel < result.streakCount; reel++)
			{
				result.matches[reel] = true;
			}
			return result;
		}
	}
}
