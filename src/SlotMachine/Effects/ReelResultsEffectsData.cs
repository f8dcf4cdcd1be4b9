using System.Collections.Generic;
using SlotMachine.Math;
using SlotMachine.Reels;
using SlotMachine.Reels.Analysis;
using SlotMachine.Utilities;

namespace SlotMachine.Effects
{
	/// <summary>
	/// The effects of an analysed result on the stopped reels, one entry per paying line.
	/// </summary>
	public class ReelResultsEffectsData
	{
		private readonly Dictionary<int, LineResultEffectsData> lines = new Dictionary<int, LineResultEffectsData>();

		public ReelResultsEffectsData(ReelResults results)
		{
			ReelStatsData stats = ReelDataCenter.Instance.StatsData;
			foreach (LineResultData line in results.lineResults)
			{
				LineResultEffectsData lineFx = new LineResultEffectsData()
				{
					lineItem = line.ItemWithStreak,
					matches = line.ItemMatches,
					itemsData = new ItemResultEffectsData[line.ItemMatches.Length]
				};
				for (int reel = 0; reel < lineFx.itemsData.Length; reel++)
				{
					int row = line.LineData.resultCoords[reel];
					int index = results.resultReelItemArray[row][reel];
					ReelItemObject itemObject = ReelHandler.Instance.GetReel(reel).GetReelItemObject(index);
					lineFx.itemsData[reel] = new ItemResultEffectsData()
					{
						statsId = results.resultArray[row][reel],
						itemObject = itemObject,
						reelPosition = new ReelPosition(row, reel),
						reelItemIndex = index,
						isWild = stats.IsWildItem(results.resultArray[row][reel])
					};
				}
				lines[line.LineId] = lineFx;
			}
		}

		/// <summary>
		/// The effects of a paying line, or null for a line that didn't pay.
		/// </summary>
		public LineResultEffectsData GetLineFx(int lineId)
		{
			LineResultEffectsData lineFx;
			return lines.TryGetValue(lineId, out lineFx) ? lineFx : null;
		}
	}
}
