namespace SlotMachine.Effects
{
	/// <summary>
	/// One paying line's effects: the item it pays, the reels that matched and each reel's cell.
	/// </summary>
	public class LineResultEffectsData
	{
		public int lineItem;
		public bool[] matches;
		public ItemResultEffectsData[] itemsData;
	}
}
