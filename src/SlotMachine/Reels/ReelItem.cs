namespace SlotMachine.Reels
{
	/// <summary>
	/// An item as a reel shows it: the theme's data of that item.
	/// </summary>
	public class ReelItem
	{
		public ReelItemData Data { get; private set; }

		public ReelItem(ReelItemData data)
		{
			Data = data;
		}

		public ReelItemVisualData_Json GetVisualData()
		{
			return Data.VisualData;
		}
	}
}
