namespace DailyChallenge
{
	/// <summary>
	/// The player levels, min to max, that a challenge is open to.
	/// </summary>
	public class LevelRange
	{
		public int min;
		public int max;

		public LevelRange(int min, int max)
		{
			this.min = min;
			this.max = max;
		}
	}
}
