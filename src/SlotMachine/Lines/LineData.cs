using System;

namespace SlotMachine.Lines
{
	/// <summary>
	/// One payline: its id and, for each reel, the row (0 at the top) it runs through.
	/// </summary>
	[Serializable]
	public class LineData
	{
		public int id;
		public int[] resultCoords;
	}
}
