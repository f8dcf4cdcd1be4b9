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

			/// <summary>
			/// How many strip indices this tile lies after the first tile of its item.
			/// </summary>
			public int TileOffset
			{
				get
				{
					switch (tileType)
					{
						case ReelItemTileType.SECOND_HALF:
						case ReelItemTileType.SECOND_THIRD:
						case ReelItemTileType.SECOND_FOURTH:
							return 1;
						case ReelItemTileType.LAST_THIRD:
						case ReelItemTileType.THIRD_FOURTH:
							return 2;
						case ReelItemTileType.LAST_FOURTH:
							return 3;
						default:
							return 0;
					}
				}
			}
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
