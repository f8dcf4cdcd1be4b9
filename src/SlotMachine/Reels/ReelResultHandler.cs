using SlotMachine.Lines;
using SlotMachine.Math;
using SlotMachine.Reels.Analysis;

namespace SlotMachine.Reels
{
	/// <summary>
	/// Analyses the lines of a spin's result.
	/// </summary>
	public class ReelResultHandler
	{
		/// <summary>
		/// Computes the streak along the line, cut at columnLimit reels when that is above 0. A
		/// streak that pays is recorded in the result, at its payout × the line bet × multiplier.
		/// </summary>
		public static void AnalyzeLineItems(ref ReelResults result, LineData lineData, ReelStatsData statsData, ReelStatsLineAnalysisData analysisData, ReelTwinItemsData twinsData, int multiplier, int columnLimit, int payLine)
		{
			LineResultData lineResult = new LineResultData(payLine, result.GetCombination(lineData.resultCoords), statsData, twinsData);
			StreakData streak = lineResult.SetupStreakData();
			streak.AddReelsLimit(columnLimit);
			lineResult.ItemMatches = streak.ComputeStreak(analysisData);
			lineResult.MaxStreak = streak.StreakCount;
			lineResult.ItemWithStreak = streak.StreakItem;
			lineResult.HasTwinResult = streak.HasTwin;

			if (streak.Payout > 0)
			{
				lineResult.PayoutOfStreak = streak.Payout * result.currentBet * multiplier;
				result.AddLineResult(lineResult, lineData);
			}
		}
	}
}
