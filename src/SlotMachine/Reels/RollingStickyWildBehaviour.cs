namespace SlotMachine.Reels
{
	/// <summary>
	/// Each new spin, every sticky moves one reel to the left; one that leaves the first reel is
	/// gone.
	/// </summary>
	public class RollingStickyWildBehaviour : GenericStickyBehaviour
	{
		protected override int[][] MoveStickies(int[][] matrix)
		{
			int[][] moved = NewMatrix();
			for (int row = 0; row < rowCount; row++)
			{
				for (int reel = 1; reel < reelCount; reel++)
				{
					moved[row][reel - 1] = matrix[row][reel];
				}
			}
			return moved;
		}
	}
}
