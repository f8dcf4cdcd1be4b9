using System.Collections.Generic;
using UnityEngine;

namespace SlotMachine.Reels
{
	/// <summary>
	/// One reel: while it spins it shows nothing in particular; stopped, it shows a cell object
	/// for each strip index of its column, top row first, ROW_HEIGHT apart.
	/// </summary>
	public class Reel : MonoBehaviour
	{
		public const float ROW_HEIGHT = 200f;

		private readonly List<ReelItemObject> cells = new List<ReelItemObject>();

		public bool IsSpinning { get; private set; }

		public void Spin()
		{
			IsSpinning = true;
		}

		/// <summary>
		/// Stops on a column: each row shows its strip index and item.
		/// </summary>
		public void Stop(int[] stripIndices, int[] items)
		{
			for (int row = 0; row < stripIndices.Length; row++)
			{
				if (row == cells.Count)
				{
					GameObject cell = new GameObject("Row " + row);
					cell.transform.SetParent(transform);
					cell.transform.position = CellPosition(row);
					cells.Add(cell.AddComponent<ReelItemObject>());
				}
				cells[row].stripIndex = stripIndices[row];
				cells[row].reelItem = new ReelItem(ReelHandler.Instance.GetItemData(items[row]));
				cells[row].ResetLayering();
			}
			IsSpinning = false;
		}

		/// <summary>
		/// Where the row's cell sits, whether or not the reel has stopped yet.
		/// </summary>
		public Vector3 CellPosition(int row)
		{
			return transform.position + new Vector3(0f, -ROW_HEIGHT * row, 0f);
		}

		/// <summary>
		/// The cell showing that strip index, or null when the reel doesn't show it.
		/// </summary>
		public ReelItemObject GetReelItemObject(int stripIndex)
		{
			return IsSpinning ? null : cells.Find(cell => cell.stripIndex == stripIndex);
		}

		public GameObject GetItemObject(int stripIndex)
		{
			ReelItemObject cell = GetReelItemObject(stripIndex);
			return cell != null ? cell.gameObject : null;
		}
	}
}
