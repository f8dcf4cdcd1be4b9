using System.Collections.Generic;
using SlotMachine.Math;

namespace SlotMachine.Benefits
{
	/// <summary>
	/// Stops each reel on a column that shares no item with the reel before it and shows no
	/// feature item, and after the first reel no wild, so no line runs past two reels and nothing
	/// triggers.
	/// </summary>
	public class LoseResult : ForcedResult
	{
		public override List<int> GetResults(List<int> output)
		{
			ReelStatsData stats = StatsData;
			int[] previousColumn = new int[0];
			for (int reel = 0; reel < output.Count; reel++)
			{
				ReelStatsData.ReelData reelData = stats.reelData[reel];
				output[reel] = ResultsFactory.GetItemWithoutMatch(previousColumn, reelData, stats, ThemeData);
				// A wild in the list would match every column, so only the column's other items are
				// avoided on the next reel; that reel's wilds are avoided all the same.
				previousColumn = System.Array.FindAll(ResultsFactory.GetColumnItems(reelData, output[reel], ThemeData), item => !stats.IsWildItem(item));
			}
			return output;
		}
	}
}
