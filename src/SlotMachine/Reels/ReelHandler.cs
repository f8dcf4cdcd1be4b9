using UnityEngine;

namespace SlotMachine.Reels
{
	/// <summary>
	/// The reels of the open machine and the data of the items they show.
	/// </summary>
	public class ReelHandler : MonoBehaviour
	{
		private static ReelHandler instance;
		public static ReelHandler Instance
		{
			get { return instance; }
		}

		private void Awake()
		{
			instance = this;
		}

		private void OnDestroy()
		{
			if (instance == this)
			{
				instance = null;
			}
		}

		/// <summary>
		/// The theme's data of the item, or null for an item the theme doesn't have.
		/// </summary>
		public ReelItemData GetItemData(int item)
		{
			ReelItemData[] items = ReelDataCenter.Instance.ItemsData;
			return (item >= 0 && item < items.Length) ? items[item] : null;
		}
	}
}
