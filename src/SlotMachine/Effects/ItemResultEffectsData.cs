using SlotMachine.Reels;
using SlotMachine.Utilities;

namespace SlotMachine.Effects
{
	/// <summary>
	/// One reel's cell of a paying line: its item, the object showing it, its position, its strip
	/// index and how far that lies after the first tile of its item.
	/// </summary>
	public class ItemResultEffectsData
	{
		public int statsId;
		public ReelItemObject itemObject;
		public ReelPosition reelPosition;
		public int reelItemIndex;
		public int indexAdjustment;
		public bool isWild;
	}
}
