namespace SlotMachine
{
	/// <summary>
	/// Small helpers shared by the slot machine's parts.
	/// </summary>
	public class SlotUtils
	{
		/// <summary>
		/// Wraps any index into 0..length-1: -1 gives length-1, length gives 0.
		/// </summary>
		public static int GetNormalizedIndex(int index, int length)
		{
			return ((index % length) + length) % length;
		}

		/// <summary>
		/// The text in a blue rich-text colour tag, for the log.
		/// </summary>
		public static string BlueString(string text)
		{
			return "<color=blue>" + text + "</color>";
		}

		public static string RedString(string text)
		{
			return "<color=red>" + text + "</color>";
		}
	}
}
