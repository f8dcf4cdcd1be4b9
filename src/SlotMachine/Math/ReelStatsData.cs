using System;
using SlotMachine.Reels;

namespace SlotMachine.Math
{
	/// <summary>
	/// A theme's math: the reel strips for each RTP type, the payouts of each item, which item
	/// plays which special role (-1 where the theme has none), how many feature items trigger
	/// their feature and the win thresholds.
	/// </summary>
	[Serializable]
	public class ReelStatsData
	{
		[Serializable]
		public class ReelData
		{
			/// <summary>
			/// The item at each stop of the strip.
			/// </summary>
			public int[] reelItemIndex;
		}

		[Serializable]
		public class ReelItemPayout
		{
			/// <summary>
			/// Payout per line bet for 1, 2, ... items in a row.
			/// </summary>
			public int[] payoutPerRow;
		}

		[Serializable]
		public class ReelStrips
		{
			public RTPtype rtp;
			public ReelData[] reels;
		}

		public ReelStrips[] reelStrips;

		/// <summary>
		/// The strips being played, one per reel; ReelDataCenter.SetRTPType picks them.
		/// </summary>
		public ReelData[] reelData;

		public ReelItemPayout[] reelItemPayout;

		public int reelWildIndex = -1;
		public int reelWild2Index = -1;
		public int reelWild3Index = -1;
		public int reelWildFreespinIndex = -1;
		public int reelBonusIndex = -1;
		public int reelScatterIndex = -1;
		public int reelJokerIndex = -1;
		public int reelJackpotIndex = -1;
		public int reelCollectibleIndex = -1;

		/// <summary>
		/// Rows each item covers; an item that is not listed covers one.
		/// </summary>
		public int[] itemCovers;

		public int bonusRequired;
		public int scatterRequired;
		public int jokerRequired;
		public int jackpotRequired;
		public int collectibleRequired;

		/// <summary>
		/// Win thresholds, in multiples of the total bet.
		/// </summary>
		public long bigWinMultiplier;
		public long megaWinMultiplier;
		public long ultraWinMultiplier;

		public ReelCustomData customData = new ReelCustomData();

		/// <summary>
		/// The role the item plays: one of the wilds, a feature item, or NORMAL.
		/// </summary>
		public ReelItemType GetItemType(int item)
		{
			if (item == -1)
				return ReelItemType.NORMAL;
			if (item == reelWildIndex || item == reelWildFreespinIndex)
				return ReelItemType.WILD;
			if (item == reelWild2Index)
				return ReelItemType.WILD2;
			if (item == reelWild3Index)
				return ReelItemType.WILD3;
			if (item == reelBonusIndex)
				return ReelItemType.BONUS;
			if (item == reelScatterIndex)
				return ReelItemType.SCATTER;
			if (item == reelJokerIndex)
				return ReelItemType.JOKER;
			if (item == reelJackpotIndex)
				return ReelItemType.JACKPOT;
			if (item == reelCollectibleIndex)
				return ReelItemType.COLLECTIBLE;
			return ReelItemType.NORMAL;
		}

		public bool IsWildItem(int item)
		{
			ReelItemType type = GetItemType(item);
			return type == ReelItemType.WILD || type == ReelItemType.WILD2 || type == ReelItemType.WILD3;
		}

		/// <summary>
		/// Feature items (bonus, scatter, joker, jackpot, collectible): no wild stands in for them.
		/// </summary>
		public bool IsSpecialItem(int item)
		{
			ReelItemType type = GetItemType(item);
			return type != ReelItemType.NORMAL && !IsWildItem(item);
		}

		public int ItemCover(int item)
		{
			return (itemCovers != null && item >= 0 && item < itemCovers.Length) ? itemCovers[item] : 1;
		}

		public bool IsItemSingle(int item)
		{
			return ItemCover(item) == 1;
		}
	}
}
