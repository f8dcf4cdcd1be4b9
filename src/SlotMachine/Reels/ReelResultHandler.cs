using SlotMachine.Lines;
using SlotMachine.Math;
using SlotMachine.Reels.Analysis;

namespace SlotMachine.Reels
{
	/// <summary>
	/// Analyses the lines of a spin's result, and keeps the latest result and the latest round
	/// of free and gift spins.
	/// </summary>
	public class ReelResultHandler
	{
		private static ReelResultHandler instance;
		public static ReelResultHandler Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ReelResultHandler();
				}
				return instance;
			}
		}

		private ReelResults latestResult;
		private FreeSpinResults latestFreeSpinResult;
		private FreeSpinResults latestGiftSpinResult;

		public ReelResults GetLatestResult()
		{
			return latestResult;
		}

		public long GetLatestLinePayout()
		{
			return latestResult != null ? latestResult.linePayout : 0;
		}

		public FreeSpinResults GetLatestFreeSpinResult()
		{
			return latestFreeSpinResult;
		}

		public FreeSpinResults GetLatestGiftSpinResult()
		{
			return latestGiftSpinResult;
		}

		/// <summary>
		/// Keeps the result as the latest. A free or re-spin (or gift spin) result joins the round
		/// of the spins before it, or starts a new round after a spin of another kind.
		/// </summary>
		public void RecordResult(ReelResults result)
		{
			bool freeSpin = result.spinType == SpinType.FREE_SPIN || result.spinType == SpinType.RE_SPIN;
			bool previousFreeSpin = latestResult != null && (latestResult.spinType == SpinType.FREE_SPIN || latestResult.spinType == SpinType.RE_SPIN);
			if (freeSpin)
			{
				if (!previousFreeSpin)
					latestFreeSpinResult = new FreeSpinResults();
				latestFreeSpinResult.results.Add(result);
			}
			else if (result.spinType == SpinType.GIFT_SPIN)
			{
				if (latestResult == null || latestResult.spinType != SpinType.GIFT_SPIN)
					latestGiftSpinResult = new FreeSpinResults();
				latestGiftSpinResult.results.Add(result);
			}
			latestResult = result;
		}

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
