using UnityEngine;

namespace SlotMachine.Reels
{
	/// <summary>
	/// One cell of a reel: the strip index and item it shows, the tile of a multi-row item it is,
	/// and the sorting layer it is drawn on.
	/// </summary>
	public class ReelItemObject : MonoBehaviour
	{
		public const string LAYER_REELS = "Reels";
		public const string LAYER_BEHIND_ANIMATION = "BehindAnimation";

		public class SlideItem
		{
			public ReelItemTileType tileType = ReelItemTileType.SINGLE;
		}

		public int stripIndex;
		public ReelItem reelItem;
		public SlideItem slideItem = new SlideItem();
		public string sortingLayer = LAYER_REELS;

		public void ResetLayering()
		{
			sortingLayer = LAYER_REELS;
		}

		/// <summary>
		/// Draws the item behind the win animations.
		/// </summary>
		public void SetBehindAnimation()
		{
			sortingLayer = LAYER_BEHIND_ANIMATION;
		}
	}
}
