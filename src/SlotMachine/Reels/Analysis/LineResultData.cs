/*
 * Holds one payline's analysis. The constructor copies the theme's special item indices from the
 * stats, counts wilds and jackpots on the line and leaves MaxStreak and PayoutOfStreak at zero;
 * SetupStreakData hands the line to a new StreakData.
 */
using SlotMachine.Lines;
using SlotMachine.Math;

namespace SlotMachine.Reels.Analysis
{
	/// <summary>
	/// One analysed payline: the items along it, the theme's special items, and the streak that
	/// pays on it.
	/// </summary>
	public class LineResultData : ILineResultData
	{
		public int LineId { get; set; }
		public int[] StatItemIndices { get; set; }
		public bool[] ItemMatches { get; set; }

		public int MaxStreak { get; set; }
		public int ItemWithStreak { get; set; }
		public long PayoutOfStreak { get; set; }

		public int WildCounter { get; set; }
		public int JackpotCounter { get; set; }

		public int WildIdx { get; set; }
		public int BonusIdx { get; set; }
		public int ScatterIdx { get; set; }
		public int JackpotIdx { get; set; }
		public int Wild2Idx { get; set; }
		public int Wild3Idx { get; set; }
		public int Wild4Idx { get; set; }
		public int Wild5Idx { get; set; }
		public int WildFreeSpinIdx { get; set; }
		public int WildStackedIdx { get; set; }
		public bool HasTwinResult { get; set; }
		public StreakDirection Direction { get; set; }

		public ReelTwinItemsData TwinsData { get; set; }
		/// <summary>
		/// The line's cells, set when the line pays.
		/// </summary>
		public LineData LineData { get; set; }

		public LineResultData(int lineId, int[] items, ReelStatsData statsData, ReelTwinItemsData twinsData)
		{
			LineId = lineId;
			// The caller's array is stored, not copied, so later changes to it show here;
			// ItemMatches starts with one false per item.
			StatItemIndices = items;
			ItemMatches = new bool[items.Length];
			ItemWithStreak = -1;
			WildIdx = statsData.reelWildIndex;
			BonusIdx = statsData.reelBonusIndex;
			ScatterIdx = statsData.reelScatterIndex;
			JackpotIdx = statsData.reelJackpotIndex;
			Wild2Idx = statsData.reelWild2Index;
			Wild3Idx = statsData.reelWild3Index;
			// -1 matches no item index, as with ItemWithStreak above.
			Wild4Idx = -1;
			Wild5Idx = -1;
			WildFreeSpinIdx = statsData.reelWildFreespinIndex;
			WildStackedIdx = -1;
			Direction = StreakDirection.LEFT_TO_RIGHT;
			TwinsData = twinsData;
			foreach (int item in items)
			{
				// With items {2, 2, 9}, where IsWildItem(9) is true and 9 is also the jackpot
				// index, both counters become 1.
				if (statsData.IsWildItem(item))
					WildCounter++;
				if (item == JackpotIdx)
					JackpotCounter++;
			}
		}

		public StreakData SetupStreakData()
		{
			StreakData streak = new StreakData();
			streak.SetupData(this);
			// TwinsData is set after SetupData, so the streak ends up with this line's twins
			// whatever SetupData left there.
			streak.TwinsData = TwinsData;
			return streak;
		}
	}
}
