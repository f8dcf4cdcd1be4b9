namespace SlotMachine.Reels
{
	/// <summary>
	/// Each new spin, a sticky fills its whole reel.
	/// </summary>
	public class LongStackedStickyBehaviour : GenericStickyBehaviour
	{
		protected override int[][] MoveStickies(int[][] matrix)
		{
			int[][] stacked = NewMatrix();
			for (int reel = 0; reel < reelCount; reel++)
			{
				bool hasSticky = false;
				for (int row = 0; row < rowCount; row++)
				{
					hasSticky |= matrix[row][reel] == 1;
				}
				for (int row = 0; row < rowCount; row++)
				{
					stacked[row][reel] = hasSticky ? 1 : 0;
				}
			}
			return stacked;
		}
	}
}
