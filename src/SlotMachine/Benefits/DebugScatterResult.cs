using System.Collections.Generic;
using SlotMachine.Math;

namespace SlotMachine.Benefits
{
	/// <summary>
	/// Steps through the theme's items, one per spin: each shows on the middle row of every reel
	/// whose strip has it.
	/// </summary>
	public class DebugScatterResult : ForcedResult
	{
		private int item = -1;

		/// <summary>
		/// True once the last item has been shown.
		/// </summary>
		public bool IsFinished
		{
			get { return item >= StatsData.reelItemPayout.Length - 1; }
		}

		public void GetNextItem()
		{
			item++;
		}

		public override List<int> GetResults(List<int> output)
		{
			ReelStatsData stats = StatsData;
			for (int reel = 0; reel < output.Count; reel++)
			{
				int index = ResultsFactory.GetItem(item, stats.reelData[reel], stats, ThemeData);
				if (index != -1)
					output[reel] = index;
			}
			return output;
		}
	}
}
