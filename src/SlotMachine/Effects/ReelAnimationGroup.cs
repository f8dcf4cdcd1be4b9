using System.Collections.Generic;
using SlotMachine.Reels;
using SlotMachine.Reels.Analysis;
using UnityEngine;

namespace SlotMachine.Effects
{
	/// <summary>
	/// The win animations of the reels: one ItemAnimationGroup per item of the open theme, and
	/// the cells whose reel objects are hidden behind a playing animation; the stickies' win
	/// animations play and stop with them.
	/// </summary>
	public class ReelAnimationGroup
	{
		public ReelItemType ItemType { get; private set; }

		public readonly ItemAnimationGroup[] itemGroups;
		/// <summary>
		/// (reel, strip index) of the reel objects hidden behind an animation.
		/// </summary>
		public readonly HashSet<(int, int)> hiddenObjects = new HashSet<(int, int)>();
		/// <summary>
		/// (row, reel) of the result cells hidden behind an animation.
		/// </summary>
		public readonly HashSet<(int, int)> hiddenResults = new HashSet<(int, int)>();

		public ReelAnimationGroup(ReelItemType itemType, GameObject refAnimObj, GameObject parentObj)
		{
			ItemType = itemType;
			ReelDataCenter data = ReelDataCenter.Instance;
			itemGroups = new ItemAnimationGroup[data.ItemsData.Length];
			for (int item = 0; item < itemGroups.Length; item++)
			{
				ItemAnimationGroup group = new ItemAnimationGroup(item, data.CurrentThemeData.rowCount, refAnimObj, parentObj, data.ItemsData[item]);
				group.wildId = data.WildStatIndex;
				group.wildGroup = item == data.WildStatIndex;
				group.isWild2 = item == data.StatsData.reelWild2Index;
				itemGroups[item] = group;
			}
		}

		public void AddToHiddenObjects(int reel, int index)
		{
			hiddenObjects.Add((reel, index));
		}

		public void AddToHiddenResults(int row, int reel)
		{
			hiddenResults.Add((row, reel));
		}

		/// <summary>
		/// Plays every paying line of the result at once, and the sticky's animation on each
		/// winning cell where a sticky visual sits.
		/// </summary>
		public void PlayLines(ReelResults results)
		{
			StopAnimations();
			ReelResultsEffectsData fxData = new ReelResultsEffectsData(results);
			List<int> lines = results.lineResults.ConvertAll(line => line.LineId);
			foreach (ItemAnimationGroup group in itemGroups)
			{
				group.PlayAnimations(fxData, results, lines, this);
			}
			foreach (LineResultData line in results.lineResults)
			{
				for (int reel = 0; reel < line.ItemMatches.Length; reel++)
				{
					int row = line.LineData.resultCoords[reel];
					if (line.ItemMatches[reel] && ResultAdjustmentsHandler.Instance.HasStickyVisualAt(row, reel))
					{
						ResultAdjustmentsHandler.Instance.PlayAnimation(row, reel);
					}
				}
			}
		}

		public void StopAnimations()
		{
			foreach (ItemAnimationGroup group in itemGroups)
			{
				group.StopAnimations();
			}
			hiddenObjects.Clear();
			hiddenResults.Clear();
			ResultAdjustmentsHandler.Instance.StopAnimations();
		}
	}
}
