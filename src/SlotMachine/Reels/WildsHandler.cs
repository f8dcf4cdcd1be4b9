using System.Collections.Generic;
using UnityEngine;

namespace SlotMachine.Reels
{
	/// <summary>
	/// A wild object, with its Animator, over each cell of the stopped result that holds a wild.
	/// </summary>
	public class WildsHandler : MonoBehaviour
	{
		private static WildsHandler instance;
		public static WildsHandler Instance
		{
			get { return instance; }
		}

		private readonly Dictionary<(int, int), GameObject> wilds = new Dictionary<(int, int), GameObject>();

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
		/// Replaces the wild objects with those of the result, each at its cell's position.
		/// </summary>
		public void ShowWilds(ReelResults result)
		{
			foreach (GameObject wild in wilds.Values)
			{
				Object.Destroy(wild);
			}
			wilds.Clear();
			for (int row = 0; row < result.resultArray.Length; row++)
			{
				for (int reel = 0; reel < result.ReelCount; reel++)
				{
					if (!ReelDataCenter.Instance.StatsData.IsWildItem(result.resultArray[row][reel]))
					{
						continue;
					}
					GameObject wild = new GameObject("Wild " + row + "," + reel);
					wild.transform.SetParent(transform);
					wild.transform.position = ReelHandler.Instance.GetReel(reel).GetItemObject(result.resultReelItemArray[row][reel]).transform.position;
					wild.AddComponent<Animator>();
					wilds.Add((row, reel), wild);
				}
			}
		}

		public bool CheckForWildAtLocation(int row, int reel)
		{
			return wilds.ContainsKey((row, reel));
		}

		public GameObject GetWildAtLocation(int row, int reel)
		{
			GameObject wild;
			return wilds.TryGetValue((row, reel), out wild) ? wild : null;
		}

		/// <summary>
		/// False where a sticky visual sits: the sticky plays there instead.
		/// </summary>
		public bool AllowNormalWildAnimationAt(int row, int reel)
		{
			return !ResultAdjustmentsHandler.Instance.HasStickyVisualAt(row, reel);
		}

		public void SetWildObjectVisible(bool visible, int row, int reel)
		{
			GameObject wild = GetWildAtLocation(row, reel);
			if (wild != null)
			{
				wild.SetActive(visible);
			}
		}
	}
}
