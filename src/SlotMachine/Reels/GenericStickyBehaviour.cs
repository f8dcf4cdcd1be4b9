using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SlotMachine.Reels
{
	/// <summary>
	/// Keeps items on the reels from spin to spin: a matrix of rows × reels marks the cells that
	/// hold the sticky item (the theme's wild unless SetStickyItem sets another), each shown by a
	/// GameObject under the sticky parent. Generic stickies stay where they landed; the other
	/// behaviours move them on each new spin.
	/// </summary>
	public class GenericStickyBehaviour : IStickyBehaviour
	{
		public const string ANIM_WIN = "StickyWin";
		public const string ANIM_IDLE = "StickyIdle";

		protected int[][] stickyMatrix = new int[0][];
		protected int rowCount;
		protected int reelCount;

		private int stickyItem = -1;
		private bool stickyStarted;
		private bool visualsVisible = true;
		private GameObject stickyParent;
		private readonly Dictionary<string, GameObject> stickyVisuals = new Dictionary<string, GameObject>();

		public int StickyCount { get; set; }
		public bool AllowMoreSticky { get; set; }

		public GenericStickyBehaviour()
		{
			AllowMoreSticky = true;
		}

		public Dictionary<string, GameObject> GetStickyVisuals
		{
			get { return stickyVisuals; }
		}

		private string PrefsKey
		{
			get { return "sticky_" + ReelDataCenter.Instance.CurrentThemeData.machine; }
		}

		private static string CellKey(int row, int reel)
		{
			return row + "," + reel;
		}

		/// <summary>
		/// Sizes the matrix to the open theme and loads what was saved for it.
		/// </summary>
		public void Initialize()
		{
			rowCount = ReelDataCenter.Instance.CurrentThemeData.rowCount;
			reelCount = ReelDataCenter.Instance.StatsData.reelData.Length;
			if (stickyItem == -1)
			{
				stickyItem = ReelDataCenter.Instance.WildStatIndex;
			}
			stickyMatrix = NewMatrix();
			Load();
		}

		protected int[][] NewMatrix()
		{
			int[][] matrix = new int[rowCount][];
			for (int row = 0; row < rowCount; row++)
			{
				matrix[row] = new int[reelCount];
			}
			return matrix;
		}

		public void SetStickyParent(GameObject parent)
		{
			stickyParent = parent;
		}

		public bool HasStickyAt(int row, int reel)
		{
			return row < stickyMatrix.Length && stickyMatrix[row][reel] == 1;
		}

		public bool HasStickyVisualAt(int row, int reel)
		{
			GameObject visual;
			return stickyVisuals.TryGetValue(CellKey(row, reel), out visual) && visual.activeSelf;
		}

		public bool DidStickyStart()
		{
			return stickyStarted;
		}

		public void SetStickyItem(int itemIdx)
		{
			stickyItem = itemIdx;
		}

		public void StartSticky()
		{
			stickyStarted = true;
		}

		/// <summary>
		/// Clears the matrix, the visuals and the start; what was saved stays.
		/// </summary>
		public void ResetSticky()
		{
			stickyMatrix = NewMatrix();
			stickyStarted = false;
			StickyCount = 0;
			ClearVisuals();
		}

		public void ClearVisuals()
		{
			foreach (GameObject visual in stickyVisuals.Values)
			{
				Object.Destroy(visual);
			}
			stickyVisuals.Clear();
		}

		public void UpdateSticky(int[][] matrix)
		{
			for (int row = 0; row < rowCount; row++)
			{
				for (int reel = 0; reel < reelCount; reel++)
				{
					stickyMatrix[row][reel] = matrix[row][reel];
				}
			}
			Refresh();
		}

		/// <summary>
		/// The sticky cells show the sticky item in the result; then, while more may stick, the
		/// sticky item where it landed becomes sticky.
		/// </summary>
		public void UpdateSticky(ref ReelResults currentResult)
		{
			for (int row = 0; row < rowCount; row++)
			{
				for (int reel = 0; reel < reelCount; reel++)
				{
					if (stickyMatrix[row][reel] == 1)
					{
						currentResult.resultArray[row][reel] = stickyItem;
					}
					else if (AllowMoreSticky && currentResult.resultArray[row][reel] == stickyItem)
					{
						stickyMatrix[row][reel] = 1;
					}
				}
			}
			Refresh();
		}

		/// <summary>
		/// Once a sticky has landed, sticking has begun.
		/// </summary>
		public void PostStickyProcess(ReelResults result)
		{
			if (StickyCount > 0 && !stickyStarted)
			{
				StartSticky();
			}
		}

		public bool PlayAnimation(int row, int reel)
		{
			GameObject visual;
			Animator animator = stickyVisuals.TryGetValue(CellKey(row, reel), out visual) ? visual.GetComponent<Animator>() : null;
			if (animator == null)
			{
				return false;
			}
			animator.Play(ANIM_WIN);
			return true;
		}

		public void StopAnimation(int row, int reel)
		{
			GameObject visual;
			if (stickyVisuals.TryGetValue(CellKey(row, reel), out visual))
			{
				visual.GetComponent<Animator>().Play(ANIM_IDLE);
			}
		}

		public void StopAnimation()
		{
			foreach (GameObject visual in stickyVisuals.Values)
			{
				visual.GetComponent<Animator>().Play(ANIM_IDLE);
			}
		}

		/// <summary>
		/// Once sticking has begun, each behaviour moves its stickies for the new spin.
		/// </summary>
		public void OnNewSpin()
		{
			if (stickyStarted)
			{
				stickyMatrix = MoveStickies(stickyMatrix);
				Refresh();
			}
		}

		/// <summary>
		/// The matrix for the next spin; generic stickies stay.
		/// </summary>
		protected virtual int[][] MoveStickies(int[][] matrix)
		{
			return matrix;
		}

		public void Save()
		{
			PlayerPrefs.SetString(PrefsKey, string.Join(";", stickyMatrix.Select(row => string.Join(",", row))));
		}

		/// <summary>
		/// Takes the saved matrix when it has the theme's shape; sticking has begun when it holds
		/// one.
		/// </summary>
		public void Load()
		{
			string[] rows = PlayerPrefs.GetString(PrefsKey, string.Empty).Split(';');
			if (rows.Length != rowCount || rows.Any(row => row.Split(',').Length != reelCount))
			{
				return;
			}
			stickyMatrix = rows.Select(row => row.Split(',').Select(int.Parse).ToArray()).ToArray();
			Refresh();
			stickyStarted = StickyCount > 0;
		}

		public void SetStickyVisible(bool isVisible)
		{
			visualsVisible = isVisible;
			foreach (GameObject visual in stickyVisuals.Values)
			{
				visual.SetActive(isVisible);
			}
		}

		/// <summary>
		/// Counts the stickies, gives each its visual over its reel cell and saves the matrix.
		/// </summary>
		private void Refresh()
		{
			StickyCount = 0;
			for (int row = 0; row < rowCount; row++)
			{
				for (int reel = 0; reel < reelCount; reel++)
				{
					string key = CellKey(row, reel);
					GameObject visual;
					bool hasVisual = stickyVisuals.TryGetValue(key, out visual);
					if (stickyMatrix[row][reel] == 1)
					{
						StickyCount++;
						if (!hasVisual)
						{
							visual = new GameObject("Sticky " + key);
							visual.transform.SetParent(stickyParent.transform);
							visual.transform.position = ReelHandler.Instance.GetReel(reel).CellPosition(row);
							visual.AddComponent<Animator>();
							visual.SetActive(visualsVisible);
							stickyVisuals.Add(key, visual);
						}
					}
					else if (hasVisual)
					{
						Object.Destroy(visual);
						stickyVisuals.Remove(key);
					}
				}
			}
			Save();
		}
	}
}
