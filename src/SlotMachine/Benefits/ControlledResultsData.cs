namespace SlotMachine.Benefits
{
	/// <summary>
	/// The outcomes that a spin can be forced to give.
	/// </summary>
	public class ControlledResultsData
	{
		public enum ControlledResultsType
		{
			regular_win,
			fake_win,
			big_win,
			mega_win,
			ultra_win,
			bonus_win,
			scatter_win,
			joker_win,
			loss,
			collectible_win,
			debug_scatter
		}
	}
}
