namespace SlotMachine.Utilities
{
	/// <summary>
	/// A cell of the reels' window.
	/// </summary>
	public class ReelPosition
	{
		public int row;
		public int reel;

		public ReelPosition(int row, int reel)
		{
			this.row = row;
			this.reel = reel;
		}
	}
}
