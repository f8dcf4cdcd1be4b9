using System;

namespace SlotMachine.Reels
{
	/// <summary>
	/// How an item is shown and animated, as the theme file gives it.
	/// </summary>
	[Serializable]
	public class ReelItemVisualData_Json
	{
		/// <summary>
		/// Rows the item's art covers.
		/// </summary>
		public int covers = 1;
		public bool scaleOnBoxMatch;
		public float scaleUpX = 1f;
		public float scaleUpY = 1f;
		public float animationScaleX = 1f;
		public float animationScaleY = 1f;
		public bool highPayer;
	}
}
