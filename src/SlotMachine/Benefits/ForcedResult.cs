using System.Collections.Generic;
using SlotMachine.Math;
using SlotMachine.Reels;

namespace SlotMachine.Benefits
{
	/// <summary>
	/// Replaces a spin's stops (one per reel) with stops on the played strips of the open theme
	/// that give one outcome.
	/// </summary>
	public abstract class ForcedResult
	{
		protected ReelStatsData StatsData
		{
			get { return ReelDataCenter.Instance.StatsData; }
		}

		protected ThemeData ThemeData
		{
			get { return ReelDataCenter.Instance.CurrentThemeData; }
		}

		public abstract List<int> GetResults(List<int> output);
	}
}
