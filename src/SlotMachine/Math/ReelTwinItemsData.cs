using System;

namespace SlotMachine.Math
{
	/// <summary>
	/// Pairs of items that count as one item on a line.
	/// </summary>
	[Serializable]
	public class ReelTwinItemsData
	{
		[Serializable]
		public class TwinPair
		{
			public int item1;
			public int item2;
		}

		public TwinPair[] pairs = new TwinPair[0];

		public bool AreTwins(int item, int other)
		{
			foreach (TwinPair pair in pairs)
			{
				if ((pair.item1 == item && pair.item2 == other) || (pair.item2 == item && pair.item1 == other))
					return true;
			}
			return false;
		}
	}
}
