using UnityEngine;

namespace SlotMachine.Reels
{
	/// <summary>
	/// The reels of the open machine (its Reel children, in order, as found on Awake and after
	/// BuildReels) and the data of the items they show.
	/// </summary>
	public class ReelHandler : MonoBehaviour
	{
		public const float REEL_SPACING = 200f;

		private static ReelHandler instance;
		public static ReelHandler Instance
		{
			get { return instance; }
		}

		private Reel[] reels;

		private void Awake()
		{
			instance = this;
			reels = GetComponentsInChildren<Reel>(true);
		}

		private void OnDestroy()
		{
			if (instance == this)
			{
				instance = null;
			}
		}

		public int ReelCount
		{
			get { return reels.Length; }
		}

		public Reel GetReel(int reel)
		{
			return reels[reel];
		}

		/// <summary>
		/// Adds the reels that are missing up to count, REEL_SPACING apart.
		/// </summary>
		public void BuildReels(int count)
		{
			for (int reel = ReelCount; reel < count; reel++)
			{
				GameObject reelObject = new GameObject("Reel " + reel);
				reelObject.transform.SetParent(transform);
				reelObject.transform.localPosition = new Vector3(REEL_SPACING * reel, 0f, 0f);
				reelObject.AddComponent<Reel>();
			}
			reels = GetComponentsInChildren<Reel>(true);
		}

		public void SpinReels()
		{
			foreach (Reel reel in reels)
			{
				reel.Spin();
			}
		}

		/// <summary>
		/// Each reel stops on the result's strip indices, and the wilds of the result are shown.
		/// </summary>
		public void StopReels(ReelResults result)
		{
			int rows = result.resultArray.Length;
			for (int reel = 0; reel < reels.Length; reel++)
			{
				int[] indices = new int[rows];
				int[] items = new int[rows];
				for (int row = 0; row < rows; row++)
				{
					indices[row] = result.resultReelItemArray[row][reel];
					items[row] = result.resultArray[row][reel];
				}
				reels[reel].Stop(indices, items);
			}
			WildsHandler.Instance.ShowWilds(result);
		}

		/// <summary>
		/// The theme's data of the item, or null for an item the theme doesn't have.
		/// </summary>
		public ReelItemData GetItemData(int item)
		{
			ReelItemData[] items = ReelDataCenter.Instance.ItemsData;
			return (item >= 0 && item < items.Length) ? items[item] : null;
		}

		/// <summary>
		/// The item at that index of the reel's strip.
		/// </summary>
		public ReelItem GetReelItemOnReel(int index, int reel)
		{
			return GetReelItem(ReelDataCenter.Instance.StatsData.reelData[reel].reelItemIndex[index]);
		}

		public ReelItem GetReelItem(int item)
		{
			return new ReelItem(GetItemData(item));
		}

		public ReelItemVisualData_Json GetReelItemVisualData(int item)
		{
			ReelItemData data = GetItemData(item);
			return data != null ? data.VisualData : null;
		}

		public ReelData GetReelData()
		{
			return ReelDataCenter.Instance.ReelData;
		}
	}
}
