using System;

namespace SlotMachine
{
	/// <summary>
	/// One machine's shape and settings, as its theme file holds them.
	/// </summary>
	[Serializable]
	public class ThemeData
	{
		public Machine machine;
		public int rowCount;
		public int maxLines;
		public int activeSlots;
		/// <summary>
		/// Names the shape's payline set, with rowCount.
		/// </summary>
		public string reelsCode;
		public StickyClasses stickyClass;
	}
}
