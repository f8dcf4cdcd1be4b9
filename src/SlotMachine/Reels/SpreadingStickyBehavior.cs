namespace SlotMachine.Reels
{
	/// <summary>
	/// Each new spin, every sticky also sticks one neighbouring cell that is not yet sticky: the
	/// first free of right, below, left and above.
	/// </summary>
	public class SpreadingStickyBehavior : GenericStickyBehaviour
	{
		private static readonly int[][] NEIGHBOURS = { new[] { 0, 1 }, new[] { 1, 0 }, new[] { 0, -1 }, new[] { -1, 0 } };

		protected override int[][] MoveStickies(int[][] matrix)
		{
			int[][] spread = NewMatrix();
			for (int row = 0; row < rowCount; row++)
			{
				matrix[row].CopyTo(spread[row], 0);
			}
			for (int row = 0; row < rowCount; row++)
			{
				for (int reel = 0; reel < reelCount; reel++)
				{
					if (matrix[row][reel] != 1)
					{
						continue;
					}
					foreach (int[] step in NEIGHBOURS)
					{
						int r = row + step[0];
						int c = reel + step[1];
						if (r >= 0 && r < rowCount && c >= 0 && c < reelCount && spread[r][c] == 0)
						{
							spread[r][c] = 1;
							break;
						}
					}
				}
			}
			return spread;
		}
	}
}
