using System.Collections.Generic;
using SlotMachine.Lines;
using SlotMachine.Math;
using SlotMachine.Reels.Analysis;

namespace SlotMachine.Reels
{
	/// <summary>
	/// One spin's window of rows × reels, its paying lines, the feature items it shows and what
	/// the analysis made of it.
	/// </summary>
	public class ReelResults
	{
		/// <summary>
		/// The items shown, [row][reel].
		/// </summary>
		public int[][] resultArray;
		/// <summary>
		/// The strip indices shown, [row][reel].
		/// </summary>
		public int[][] resultReelItemArray;
		/// <summary>
		/// Per reel, the item just above the window.
		/// </summary>
		public int[] nearWinItems;

		public long currentBet;
		public long totalBet;
		public int activeSlots;
		public RTPtype reelRTP;
		public SpinType spinType;
		public ReelResultType resultType;
		public SlotWinType winType;

		/// <summary>
		/// The centre cell of the window when a paying line runs through it, else -1.
		/// </summary>
		public int centerScaleReel = -1;
		public int centerScaleRow = -1;

		/// <summary>
		/// The paying lines, in the order they were analysed.
		/// </summary>
		public readonly List<LineResultData> lineResults = new List<LineResultData>();
		public long linePayout;

		private readonly Dictionary<ReelItemType, int> specialItemCounts = new Dictionary<ReelItemType, int>();
		private readonly Dictionary<ReelItemType, int> requiredItemCounts = new Dictionary<ReelItemType, int>();

		public ReelResults(int rows, int reelCount, long currentBet, long totalBet, int activeSlots)
		{
			resultArray = new int[rows][];
			resultReelItemArray = new int[rows][];
			for (int row = 0; row < rows; row++)
			{
				resultArray[row] = new int[reelCount];
				resultReelItemArray[row] = new int[reelCount];
			}
			nearWinItems = new int[reelCount];
			this.currentBet = currentBet;
			this.totalBet = totalBet;
			this.activeSlots = activeSlots;
		}

		public int ReelCount
		{
			get { return nearWinItems.Length; }
		}

		/// <summary>
		/// Writes one reel's column of items, top row first.
		/// </summary>
		public void SetReelResult(int reel, int[] items)
		{
			for (int row = 0; row < resultArray.Length; row++)
			{
				resultArray[row][reel] = items[row];
			}
		}

		public void SetReelItemIndexResult(int reel, int[] indices)
		{
			for (int row = 0; row < resultReelItemArray.Length; row++)
			{
				resultReelItemArray[row][reel] = indices[row];
			}
		}

		/// <summary>
		/// How many bonus, scatter, joker, jackpot and collectible items trigger their feature.
		/// </summary>
		public void SetRequiredItemCounts(ReelStatsData statsData)
		{
			requiredItemCounts[ReelItemType.BONUS] = statsData.bonusRequired;
			requiredItemCounts[ReelItemType.SCATTER] = statsData.scatterRequired;
			requiredItemCounts[ReelItemType.JOKER] = statsData.jokerRequired;
			requiredItemCounts[ReelItemType.JACKPOT] = statsData.jackpotRequired;
			requiredItemCounts[ReelItemType.COLLECTIBLE] = statsData.collectibleRequired;
		}

		/// <summary>
		/// Counts the feature items shown in the window.
		/// </summary>
		public void CountSpecialItems(ReelStatsData statsData)
		{
			specialItemCounts.Clear();
			foreach (int[] row in resultArray)
			{
				foreach (int item in row)
				{
					if (statsData.IsSpecialItem(item))
					{
						ReelItemType type = statsData.GetItemType(item);
						specialItemCounts[type] = GetSpecialItemCount(type) + 1;
					}
				}
			}
		}

		public int GetSpecialItemCount(ReelItemType type)
		{
			int count;
			return specialItemCounts.TryGetValue(type, out count) ? count : 0;
		}

		/// <summary>
		/// True when the window shows the theme's required count (above 0) of the item.
		/// </summary>
		public bool IsFeatureTriggered(ReelItemType type)
		{
			int required;
			return requiredItemCounts.TryGetValue(type, out required) && required > 0 && GetSpecialItemCount(type) >= required;
		}

		/// <summary>
		/// Records a paying line. A line through the centre cell, matched there, marks that cell
		/// for the centre scale-up.
		/// </summary>
		public void AddLineResult(LineResultData lineResult, LineData lineData)
		{
			lineResult.LineData = lineData;
			lineResults.Add(lineResult);
			linePayout += lineResult.PayoutOfStreak;

			int centerReel = ReelCount / 2;
			int centerRow = resultArray.Length / 2;
			if (centerReel < lineData.resultCoords.Length && lineData.resultCoords[centerReel] == centerRow && lineResult.ItemMatches[centerReel])
			{
				centerScaleReel = centerReel;
				centerScaleRow = centerRow;
			}
		}

		/// <summary>
		/// Bonus, scatter, joker and jackpot, in that order, when triggered; else NORMAL with a
		/// paying line, LOSE without.
		/// </summary>
		public void UpdateResultType()
		{
			if (IsFeatureTriggered(ReelItemType.BONUS))
				resultType = ReelResultType.BONUS;
			else if (IsFeatureTriggered(ReelItemType.SCATTER))
				resultType = ReelResultType.SCATTER;
			else if (IsFeatureTriggered(ReelItemType.JOKER))
				resultType = ReelResultType.JOKER;
			else if (IsFeatureTriggered(ReelItemType.JACKPOT))
				resultType = ReelResultType.PROGRESSIVE_JACKPOT;
			else if (lineResults.Count > 0)
				resultType = ReelResultType.NORMAL;
			else
				resultType = ReelResultType.LOSE;
		}

		/// <summary>
		/// From the line payout against the total bet: Ultra, Mega and Big at the theme's
		/// thresholds, FiveKind for a line won on every reel in play (columnLimit reels when that
		/// is above 0), Fake for a win below the total bet, else Regular; None without a win.
		/// </summary>
		public void SetWinType(long totalBet, ReelStatsData statsData, int columnLimit)
		{
			int reelsInPlay = columnLimit > 0 ? columnLimit : ReelCount;
			bool fiveKind = false;
			foreach (LineResultData line in lineResults)
			{
				fiveKind |= line.MaxStreak >= reelsInPlay;
			}

			if (linePayout <= 0)
				winType = SlotWinType.None;
			else if (linePayout >= totalBet * statsData.ultraWinMultiplier)
				winType = SlotWinType.Ultra;
			else if (linePayout >= totalBet * statsData.megaWinMultiplier)
				winType = SlotWinType.Mega;
			else if (linePayout >= totalBet * statsData.bigWinMultiplier)
				winType = SlotWinType.Big;
			else if (fiveKind)
				winType = SlotWinType.FiveKind;
			else if (linePayout < totalBet)
				winType = SlotWinType.Fake;
			else
				winType = SlotWinType.Regular;
		}

		/// <summary>
		/// Which reels matched on a paying line; all false for a line that didn't pay.
		/// </summary>
		public bool[] GetLineMatches(int lineId)
		{
			foreach (LineResultData line in lineResults)
			{
				if (line.LineId == lineId)
					return line.ItemMatches;
			}
			return new bool[ReelCount];
		}

		/// <summary>
		/// The items along a line: the item at row resultCoords[reel] on each reel.
		/// </summary>
		public int[] GetCombination(int[] resultCoords)
		{
			int length = System.Math.Min(resultCoords.Length, ReelCount);
			int[] items = new int[length];
			for (int reel = 0; reel < length; reel++)
			{
				items[reel] = resultArray[resultCoords[reel]][reel];
			}
			return items;
		}
	}
}
