/*
 * Forces a spin result for one feature item; subclasses choose only which stats index and required
 * count to use, through two selectors read on each call. GetResults overwrites output in place,
 * one entry per reel, and returns the same list.
 */
using System;
using System.Collections.Generic;
using SlotMachine.Math;

namespace SlotMachine.Benefits
{
	/// <summary>
	/// Lands the theme's required count of one feature item, one on each of the first reels, and
	/// keeps feature items and wilds off the reels after them.
	/// </summary>
	public abstract class FeatureItemResult : ForcedResult
	{
		private readonly Func<ReelStatsData, int> item;
		private readonly Func<ReelStatsData, int> requiredCount;

		protected FeatureItemResult(Func<ReelStatsData, int> item, Func<ReelStatsData, int> requiredCount)
		{
			this.item = item;
			this.requiredCount = requiredCount;
		}

		public override List<int> GetResults(List<int> output)
		{
			ReelStatsData stats = StatsData;
			int featureItem = item(stats);
			int required = requiredCount(stats);
			for (int reel = 0; reel < output.Count; reel++)
			{
				ReelStatsData.ReelData reelData = stats.reelData[reel];
				// With required 3 on five reels, reels 0 to 2 get the feature item and reels 3 and
				// 4 get other items; a count at or above output.Count puts it on every reel, and
				// stats.reelData needs an entry for each reel of output.
				output[reel] = reel < required
					? ResultsFactory.GetSpecialItemMatch(featureItem, reelData, stats)
					: ResultsFactory.GetItemWithoutMatch(new int[] { featureItem }, reelData, stats, ThemeData);
			}
			return output;
		}
	}

	public class BonusResult : FeatureItemResult
	{
		public BonusResult() : base(s => s.reelBonusIndex, s => s.bonusRequired) { }
	}

	public class ScatterResult : FeatureItemResult
	{
		public ScatterResult() : base(s => s.reelScatterIndex, s => s.scatterRequired) { }
	}

	public class JokerResult : FeatureItemResult
	{
		public JokerResult() : base(s => s.reelJokerIndex, s => s.jokerRequired) { }
	}

	public class CollectibleResult : FeatureItemResult
	{
		public CollectibleResult() : base(s => s.reelCollectibleIndex, s => s.collectibleRequired) { }
	}
}
