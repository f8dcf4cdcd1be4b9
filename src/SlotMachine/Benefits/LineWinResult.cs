using System.Collections.Generic;
using SlotMachine.Math;

namespace SlotMachine.Benefits
{
	/// <summary>
	/// Lands the item that GetItemFromWinType picks for the win type on the middle row of the
	/// first reels (a single one in its column, or a stack filling it) and keeps it, wilds and
	/// feature items off the reels after them.
	/// </summary>
	public abstract class LineWinResult : ForcedResult
	{
		protected const int ALL_REELS = int.MaxValue;

		private readonly SlotWinType winType;
		private readonly int matchingReels;
		private readonly bool stacked;

		protected LineWinResult(SlotWinType winType, int matchingReels, bool stacked)
		{
			this.winType = winType;
			this.matchingReels = matchingReels;
			this.stacked = stacked;
		}

		public override List<int> GetResults(List<int> output)
		{
			ReelStatsData stats = StatsData;
			int item = ResultsFactory.GetItemFromWinType(winType, stats);
			for (int reel = 0; reel < output.Count; reel++)
			{
				ReelStatsData.ReelData reelData = stats.reelData[reel];
				if (reel < matchingReels)
				{
					int index = ResultsFactory.GetItemMatch(item, reelData, stats, ThemeData, false, stacked);
					if (index != -1)
						output[reel] = index;
				}
				else
				{
					output[reel] = ResultsFactory.GetItemWithoutMatch(new int[] { item }, reelData, stats, ThemeData);
				}
			}
			return output;
		}
	}

	public class FakeWinResult : LineWinResult
	{
		public FakeWinResult() : base(SlotWinType.Fake, 3, false) { }
	}

	public class RegularWinResult : LineWinResult
	{
		public RegularWinResult() : base(SlotWinType.Regular, 3, false) { }
	}

	public class BigWinResult : LineWinResult
	{
		public BigWinResult() : base(SlotWinType.Big, ALL_REELS, false) { }
	}

	/// <summary>
	/// The Big win's item, stacked on every reel, so that it pays on every line.
	/// </summary>
	public class MegaWinResult : LineWinResult
	{
		public MegaWinResult() : base(SlotWinType.Mega, ALL_REELS, true) { }
	}

	public class UltraWinResult : LineWinResult
	{
		public UltraWinResult() : base(SlotWinType.Ultra, ALL_REELS, true) { }
	}
}
