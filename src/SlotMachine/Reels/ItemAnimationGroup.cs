using Velrivex.Audio;
using Velrivex.Events;
using Velrivex.Utilities;
using SlotMachine.Effects;
using SlotMachine.Lines;
using SlotMachine.Utilities;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SlotMachine.Reels
{
	/// <summary>
	/// Holds one row animation group per animated row for a single item id, and plays that item's
	/// line, wild, centre scale-up, stacked and instant prize animations through them.
	/// </summary>
	[System.Serializable]
	public class ItemAnimationGroup
	{
		// The item ID this group belongs too
		// Useful for determining if result lines will match up.
		public int itemId;
		public int wildId;
        public bool wildGroup;
        public bool isWild2;

        // The animations of this group (oen per row in the result box).
        public ItemRowAnimationGroup[] rowAnimations;
        //Marker, used for custom stack animations
        private float averagePosOfReels = 0;

        // Create the structure of this item in the Z space.
        public ItemAnimationGroup(int itemId, int rowCount, GameObject refAnimObj, GameObject parentObj, ReelItemData itemData = null)
		{
			this.itemId = itemId;
			int animatedRowCount = rowCount;
			if (itemData != null)
			{
				int covers = itemData.VisualData.covers;
				if (covers > 1)
				{
					// Integer division gives one group per covered block: 3 rows with covers 3
					// give 1 group, 4 rows with covers 2 give 2, and 3 rows with covers 2 give 1.
					animatedRowCount = rowCount / covers;
				}
			}
			// Create an animation group for every row.
			rowAnimations = new ItemRowAnimationGroup[animatedRowCount];
			for (int i = 0; i < animatedRowCount; i++)
			{
				ItemRowAnimationGroup rowGrp = new ItemRowAnimationGroup(itemId, i, refAnimObj, parentObj);
				rowAnimations[i] = rowGrp;
			}
        }

        /// <summary>
        /// Stops everything first, then tries the centre scale-up, then plays the line, so the
        /// scale-up result is known before neighbours are placed.
        /// </summary>
        public void PlayAnimations(ReelResultsEffectsData fxData, ReelResults results, int lineID, ReelAnimationGroup parentAnimGroup)
        {
            // Stop all current animations.
            StopAnimations();

			bool hasScaleUp = false;
            if (results.centerScaleReel != -1
                && results.centerScaleRow != -1)
            {
                // Tried first so PlayItems knows whether neighbours of the centre cell must go
                // behind the enlarged symbol.
                hasScaleUp = PlayScaleItem(results, parentAnimGroup);
            }

            // Play 
            PlayItems(fxData, results, lineID, parentAnimGroup, hasScaleUp);
        }

        public void PlayAnimations(ReelResultsEffectsData fxData, ReelResults results, List<int> lineList, ReelAnimationGroup parentAnimGroup)
        {
            // This overload tries no centre scale-up, so hasScaleUp stays false and every matching
            // item animates in front.
            StopAnimations();

            bool hasScaleUp = false;
            for (int i = 0; i < lineList.Count; i++)
            {
                // All lines are played after a single stop, so animations started for earlier
                // lines in the list keep running.
                PlayItems(fxData, results, lineList[i], parentAnimGroup, hasScaleUp);
            }
        }

        public void PlaySummaryAnimations(ReelResults results, List<int> lineList, ReelAnimationGroup parentAnimGroup)
        {
            // Pauses every row group instead of stopping it.
            PauseAnimations();
        }


        private bool PlayScaleItem(ReelResults results, ReelAnimationGroup parentAnimGroup)
        {
            int reel = results.centerScaleReel;
            int row = results.centerScaleRow;

            // Returns false, leaving neighbours in front, unless several things hold: the centre
            // cell holds this group's item, its data exists, no wild sits there, an object is
            // found, and scaleOnBoxMatch is set.
            if (results.resultArray[row][reel] != itemId)
            {
                return false;
            }

            int resultIndex = results.resultReelItemArray[row][reel];
            int resultItemId = results.resultArray[row][reel];

            Reel reelObj = ReelHandler.Instance.GetReel(reel);
            ReelItemData itemData = ReelHandler.Instance.GetItemData(resultItemId);

            if (itemData == null)
            {
                return false;
            }

            ReelItemVisualData_Json itemVisuals = itemData.VisualData;

            if (WildsHandler.Instance.CheckForWildAtLocation(row, reel))
            {
                return false;
            }

            // Grab our reel value.
            ReelItemObject item = reelObj.GetReelItemObject(resultIndex);
            GameObject itemGO = item != null ? item.gameObject : reelObj.GetItemObject(resultIndex);

            // Set our item to be scaled up on all reels.
            if (itemGO != null)
            {
                // Falls back to row group 0 when the centre row is past the last group, as happens
                // for symbols covering several rows.
                int animationRow = row < rowAnimations.Length ? row : 0;
                if (itemVisuals.scaleOnBoxMatch)
                {
                    rowAnimations[animationRow].PlayScaleUp(reel, itemVisuals.scaleUpX, itemVisuals.scaleUpY, -1);
                }
                else
                {
                    return false;
                }

				if (item != null)
				{
					item.ResetLayering();
				}

				// In case we're an animating item on the reel.
				Vector3 animScale = Vector3.one;
				animScale.x = itemVisuals.animationScaleX;
				animScale.y = itemVisuals.animationScaleY;

                // The cell is registered with the parent group before the animation starts at the
                // item's world position.
                parentAnimGroup.AddToHiddenObjects(reel, resultIndex);
                parentAnimGroup.AddToHiddenResults(row, reel);
                rowAnimations[animationRow].PlayAnimation(reel, itemGO.transform.position, animScale, false, true);

                return true;
            }

            return false;
        }

        /// <summary>
        /// A custom method to play a stacked animation with multiple animations all in sync
        /// </summary>
        /// <param name="results"></param>
        /// <param name="lineId"></param>
        /// <param name="parentAnimeGroup"></param>
        /// <param name="reelLocation"></param>
        /// <param name="itemID"></param>
        public void PlayStackedItem(ReelResults results, int lineId, ReelAnimationGroup parentAnimeGroup, int reelLocation, int itemID)
        {
            int stackedRowGroup = 0;
            int numReels = ReelHandler.Instance.ReelCount;
            //We expect the results.lineResults to be in order from the lowest number to the highest
            LineData ld = LinesHandler.Instance.GetLineData(lineId);
            if (ld == null)
            {
                return;
            }

            // Check which items match this line for our reels.
            bool[] itemMatch = results.GetLineMatches(ld.id);

            for (int r = 0; r < numReels; r++)
            {
                // If this line doesn't match, stop animations
                if (!itemMatch[r])
                {
                    // Only row group 0 is stopped on reels that miss the line, since the stacked
                    // animation lives there.
                    rowAnimations[stackedRowGroup].StopAnimationOnReel(r);
                }
            }

            //If the line matches, play the stacked animation
            if (reelLocation != -1 && itemMatch[reelLocation] && itemID != -1)
            {
                //ld.resultCoords correlates to the ROW of each reelitem.
                //results.resultReelItemArray indexes into the vertical LIST of a reel of which item goes where.
                int row = results.resultReelItemArray.Length - 1;

                // Reads the item index from the last row of the result board, while the animation
                // itself always goes to row group 0.
                int resultIndex = results.resultReelItemArray[row][reelLocation];

                Reel reelGrp = ReelHandler.Instance.GetReel(reelLocation);
                ReelItemObject item = reelGrp.GetReelItemObject(resultIndex);
                GameObject itemGO = item != null ? item.gameObject : reelGrp.GetItemObject(resultIndex);

                Vector3 animScale = Vector3.one;
                ReelItem reelItem = ReelHandler.Instance.GetReelItemOnReel(resultIndex, reelLocation);
                animScale.x = reelItem.Data.VisualData.animationScaleX;
                animScale.y = reelItem.Data.VisualData.animationScaleY;

                //Play animation on the rows of the reels (x,0), the same row location for all reels (not progressive increasing rows)
                rowAnimations[stackedRowGroup].PlayAnimation(reelLocation, itemGO.transform.position, animScale, true, false);

                //Present Play_Animation(s)
                Parameters param = new Parameters();
                param.AddParameter("reel", reelLocation);
                param.AddParameter("item", itemID);
                
                EventBroadcaster.Instance.PostEvent("REEL_LONG_ANIMATION_PLAY", param);
            }
        }

        /// <summary>
        /// Behaves like the single-line overload, except that only the last line in lineList is
        /// used and itemID is not tested for -1.
        /// </summary>
        public void PlayStackedItem(ReelResults results, List<int> lineList, ReelAnimationGroup parentAnimeGroup, int reelLocation, int itemID)
        {
            int stackedRowGroup = 0;
            int lineId = 0;
            int numReels = ReelHandler.Instance.ReelCount;
            //We expect the results.lineResults to be in order from the lowest number to the highest
            for (int i = 0; i < lineList.Count; i++)
            {
                lineId = lineList[i];
            }
            // Only the last entry of lineList survives the loop above, and an empty list leaves
            // lineId at 0.
            LineData ld = LinesHandler.Instance.GetLineData(lineId);
            if (ld == null)
            {
                return;
            }

            // Check which items match this line for our reels.
            bool[] itemMatch = results.GetLineMatches(ld.id);

            for (int r = 0; r < numReels; r++)
            {
                // If this line doesn't match, stop animations
                if (!itemMatch[r])
                {
                    rowAnimations[stackedRowGroup].StopAnimationOnReel(r);
                }
            }

            //If the line matches, play the stacked animation
            if (reelLocation != -1 && itemMatch[reelLocation])
            {
                //ld.resultCoords correlates to the ROW of each reelitem.
                //results.resultReelItemArray indexes into the vertical LIST of a reel of which item goes where.
                int row = results.resultReelItemArray.Length - 1;

                int resultIndex = results.resultReelItemArray[row][reelLocation];

                Reel reelGrp = ReelHandler.Instance.GetReel(reelLocation);
                ReelItemObject item = reelGrp.GetReelItemObject(resultIndex);
                GameObject itemGO = item != null ? item.gameObject : reelGrp.GetItemObject(resultIndex);

                Vector3 animScale = Vector3.one;
                ReelItem reelItem = ReelHandler.Instance.GetReelItemOnReel(resultIndex, reelLocation);
                animScale.x = reelItem.Data.VisualData.animationScaleX;
                animScale.y = reelItem.Data.VisualData.animationScaleY;

                //Play animation on the rows of the reels (x,0), the same row location for all reels (not progressive increasing rows)
                rowAnimations[stackedRowGroup].PlayAnimation(reelLocation, itemGO.transform.position, animScale, true, false);

                //Present Play_Animation(s)
                Parameters param = new Parameters();
                param.AddParameter("reel", reelLocation);
                param.AddParameter("item", itemID);

                EventBroadcaster.Instance.PostEvent("REEL_LONG_ANIMATION_PLAY", param);
            }
        }

        /// <summary>
        /// Play a stacked animation here, with the intent of multiple animations and stacked over the entire thing.
        /// </summary>
        /// <param name="results"></param>
        /// <param name="lineId"></param>
        /// <param name="parentAnimeGroup"></param>
        /// <param name="reelLocation"></param>
        /// <param name="rowStackedCount"></param>
        /// <param name="itemID"></param>
        public void PlayCustomStackedItem(ReelResults results, int lineId, ReelAnimationGroup parentAnimeGroup, int reelLocation, int rowStackedCount, int itemID)
        {
            // Reset on every call because the field accumulates the reel x positions below; a
            // leftover sum would shift the next stacked animation.
            averagePosOfReels = 0f;
            int stackedRowGroup = 0;
            int numReels = ReelHandler.Instance.ReelCount;
            //We expect the results.lineResults to be in order from the lowest number to the highest
            LineData ld = LinesHandler.Instance.GetLineData(lineId);
            if (ld == null)
            {
                return;
            }

            // Check which items match this line for our reels.
            bool[] itemMatch = results.GetLineMatches(ld.id);

            for (int r = 0; r < numReels; r++)
            {
                // If this line doesn't match, stop animations
                if (!itemMatch[r])
                {
                    rowAnimations[stackedRowGroup].StopAnimationOnReel(r);
                }
            }

            //If the line matches, play the stacked animation
            if (reelLocation != -1 && checkIfItemMatches(itemMatch, reelLocation, rowStackedCount) && itemID != -1)
            {
                //ld.resultCoords correlates to the ROW of each reelitem.
                //results.resultReelItemArray indexes into the vertical LIST of a reel of which item goes where.
                int row = results.resultReelItemArray.Length - 1;

                int resultIndex = results.resultReelItemArray[row][reelLocation];


                // Sums the local x of each reel in the span, stopping at the last reel. Reels at x
                // 0, 200 and 400 with rowStackedCount 3 give 600, and the centre below becomes 600
                // / 3 = 200.
                for (int i = reelLocation; i < reelLocation + rowStackedCount && i < ReelHandler.Instance.ReelCount; i++)
                {
                    averagePosOfReels += ReelHandler.Instance.GetReel(i).gameObject.transform.localPosition.x;
                }

                Reel reelGrp = ReelHandler.Instance.GetReel(reelLocation);
                ReelItemObject item = reelGrp.GetReelItemObject(resultIndex);
                GameObject itemGO = item != null ? item.gameObject : reelGrp.GetItemObject(resultIndex);

                Vector3 animScale = Vector3.one;
                ReelItem reelItem = ReelHandler.Instance.GetReelItemOnReel(resultIndex, reelLocation);
                animScale.x = reelItem.Data.VisualData.animationScaleX;
                animScale.y = reelItem.Data.VisualData.animationScaleY;

                // The divisor is the number of reels summed above, the span cut at the last reel. It
                // is never zero here, because checkIfItemMatches finds no reel for a count of zero or less.
                Vector3 itemPosition = new Vector3(averagePosOfReels / System.Math.Min(rowStackedCount, ReelHandler.Instance.ReelCount - reelLocation), itemGO.transform.position.y, itemGO.transform.position.z);

                //Play animation on the rows of the reels (x,0), the same row location for all reels (not progressive increasing rows)
                rowAnimations[stackedRowGroup].PlayAnimation(reelLocation, itemPosition, animScale, true, false);

                //Present Play_Animation(s)
                for (int i = reelLocation; i < reelLocation + rowStackedCount && i < ReelHandler.Instance.ReelCount; i++)
                {
                    // One event per reel in the span, each carrying that reel and the item id, so
                    // listeners hear about every reel the stacked symbol covers.
                    Parameters param = new Parameters();
                    param.AddParameter("reel", i);
                    param.AddParameter("item", itemID);

                    EventBroadcaster.Instance.PostEvent("REEL_LONG_ANIMATION_PLAY", param);
                }
            }
        }

        /// <summary>
        /// Play a stacked animation here, with the intent of multiple animations and stacked over the entire thing.
        /// </summary>
        /// <param name="results"></param>
        /// <param name="lineList"></param>
        /// <param name="parentAnimeGroup"></param>
        /// <param name="reelLocation"></param>
        /// <param name="rowStackedCount"></param>
        /// <param name="itemID"></param>
        public void PlayCustomStackedItem(ReelResults results, List<int> lineList, ReelAnimationGroup parentAnimeGroup, int reelLocation, int rowStackedCount, int itemID)
        {
            // Reset for the same reason as in the single-line overload: the sum below must start
            // from zero.
            averagePosOfReels = 0f;
            int stackedRowGroup = 0;
            int lineId = 0;
            int numReels = ReelHandler.Instance.ReelCount;
            //We expect the results.lineResults to be in order from the lowest number to the highest
            for (int i = 0; i < lineList.Count; i++)
            {
                lineId = lineList[i];
            }
            LineData ld = LinesHandler.Instance.GetLineData(lineId);
            if (ld == null)
            {
                return;
            }

            // Check which items match this line for our reels.
            bool[] itemMatch = results.GetLineMatches(ld.id);

            for (int r = 0; r < numReels; r++)
            {
                // If this line doesn't match, stop animations
                if (!itemMatch[r])
                {
                    rowAnimations[stackedRowGroup].StopAnimationOnReel(r);
                }
            }

            //If the line matches, play the stacked animation
            if (reelLocation != -1 && checkIfItemMatches(itemMatch, reelLocation, rowStackedCount))
            {
                //ld.resultCoords correlates to the ROW of each reelitem.
                //results.resultReelItemArray indexes into the vertical LIST of a reel of which item goes where.
                int row = results.resultReelItemArray.Length - 1;

                int resultIndex = results.resultReelItemArray[row][reelLocation];


                for (int i = reelLocation; i < reelLocation + rowStackedCount && i < ReelHandler.Instance.ReelCount; i++)
                {
                    averagePosOfReels += ReelHandler.Instance.GetReel(i).gameObject.transform.localPosition.x;
                }

                Reel reelGrp = ReelHandler.Instance.GetReel(reelLocation);
                ReelItemObject item = reelGrp.GetReelItemObject(resultIndex);
                GameObject itemGO = item != null ? item.gameObject : reelGrp.GetItemObject(resultIndex);

                Vector3 animScale = Vector3.one;
                ReelItem reelItem = ReelHandler.Instance.GetReelItemOnReel(resultIndex, reelLocation);
                animScale.x = reelItem.Data.VisualData.animationScaleX;
                animScale.y = reelItem.Data.VisualData.animationScaleY;

                Vector3 itemPosition = new Vector3(averagePosOfReels / System.Math.Min(rowStackedCount, ReelHandler.Instance.ReelCount - reelLocation), itemGO.transform.position.y, itemGO.transform.position.z);

                //Play animation on the rows of the reels (x,0), the same row location for all reels (not progressive increasing rows)
                rowAnimations[stackedRowGroup].PlayAnimation(reelLocation, itemPosition, animScale, true, false);

                //Present Play_Animation(s)
                for (int i = reelLocation; i < reelLocation + rowStackedCount && i < ReelHandler.Instance.ReelCount; i++)
                {
                    Parameters param = new Parameters();
                    param.AddParameter("reel", i);
                    param.AddParameter("item", itemID);

                    EventBroadcaster.Instance.PostEvent("REEL_LONG_ANIMATION_PLAY", param);
                }
            }
        }

        /// <summary>
        /// True when any reel in the span matches, not all of them. upToReel is a count, so
        /// currentReel 1 with upToReel 3 checks reels 1, 2 and 3, stopping at the last reel.
        /// </summary>
        private bool checkIfItemMatches(bool[] itemMatch, int currentReel, int upToReel)
        {
            for (int i = currentReel; i < currentReel + upToReel && i < ReelHandler.Instance.ReelCount; i++)
            {
                if (itemMatch[i])
                {
                    return true;
                }
            }
            return false;
        }

        // Actually play our items.
        void PlayItems(ReelResults results, int lineId, ReelAnimationGroup parentAnimGroup, bool hasScaleUp = false)
		{
            // Does nothing while the reel handler is missing or its object is inactive.
            if (results == null || parentAnimGroup == null || ReelHandler.Instance == null || !ReelHandler.Instance.gameObject.activeSelf)
            {
                return;
            }

			// Get our actual line data.
			LineData lineData = LinesHandler.Instance.GetLineData(lineId);
			if (lineData == null)
			{
				return;
			}

			// Get our resulting Item Board
			int[] result = results.GetCombination(lineData.resultCoords);

			// Check which items match this line for our reels.
			bool[] itemMatch = results.GetLineMatches(lineId);

            bool isExpanded = lineId >= 1000;
            int matchCount = itemMatch.Length;

            for (int j = 0; j < matchCount; j++)
            {
                // Expanded lines (ids of 1000 and up) are walked from the last reel back to the
                // first. With 5 reels, j = 0 gives r = 4 and j = 4 gives r = 0.
                int r = isExpanded ? matchCount - j - 1 : j;
                // Skip if we don't have a match.
                if (!itemMatch[r])
                {
                    continue;
                }

                // Skip if the item index doesn't line up with our own ID.
                if (isWild2 && result[r] != wildId)
                {
                    continue;
                }

                if (result[r] != itemId)
                {
                    continue;
                }

                // Figure out our row to pull from
                int row = lineData.resultCoords[r];

                // Check if we're beyond our animation limit
                if (row >= rowAnimations.Length)
                {
                    row = rowAnimations.Length - 1;
                    if (row < 0)
                    {
                        continue;
                    }
                }

                // Pull the result index from that Items Board
                int resultIndex = results.resultReelItemArray[row][r];
                ReelItemTileType tileType = ReelItemTileType.SINGLE;
                // Looked up before the tile offset is applied, so the scale and visual data come
                // from the cell's own index, not from the first tile's.
                ReelItem stackedReelItem = ReelHandler.Instance.GetReelItemOnReel(resultIndex, r);

                // Retrieve our reel.
                Reel reelGrp = ReelHandler.Instance.GetReel(r);
                ReelItemObject item = null;
                if (reelGrp != null)
                {
                    item = reelGrp.GetReelItemObject(resultIndex);
                }
                if (item != null && item.slideItem != null)
                {
                    tileType = item.slideItem.tileType;
                    int offset = 0;
                    switch (tileType)
                    {
                        case ReelItemTileType.SECOND_HALF:
                        case ReelItemTileType.SECOND_THIRD:
                        case ReelItemTileType.SECOND_FOURTH:
                            {
                                offset = 1;
                                break;
                            }
                    }
                    if (tileType == ReelItemTileType.LAST_THIRD ||
                        tileType == ReelItemTileType.THIRD_FOURTH)
                    {
                        offset = 2;
                    }
                    if (tileType == ReelItemTileType.LAST_FOURTH)
                    {
                        offset = 3;
                    }
                    // Steps back from a later tile of a multi-tile symbol to its first tile; a
                    // LAST_THIRD tile at index 7 moves to index 5. The index is clamped at 0, and
                    // the object is fetched again only when the offset is non-zero.
                    resultIndex -= offset;
                    if (resultIndex < 0)
                    {
                        resultIndex = 0;
                    }
                    if (offset > 0)
                    {
                        item = reelGrp.GetReelItemObject(resultIndex);
                    }
                }


                // Check if this is a wild item.
                // Special case for wilds, look for wilds at 
                // this location, if we don't have one, play normal
                // animation logic, otherwise, play the wild.
                if (WildsHandler.Instance.CheckForWildAtLocation(row, r))
                {
                    GameObject wildGO = WildsHandler.Instance.GetWildAtLocation(row, r);
                    // The wild's own animation needs both an object at the cell and the handler's
                    // permission; otherwise the wild is only shown.
                    if (wildGO != null
                        && WildsHandler.Instance.AllowNormalWildAnimationAt(row, r))
                    {
                        // Play animation for this item ONLY.
                        Vector3 animScale = Vector3.one;
                        if (stackedReelItem != null)
                        {
                            animScale.x = stackedReelItem.Data.VisualData.animationScaleX;
                            animScale.y = stackedReelItem.Data.VisualData.animationScaleY;
                        }
                        else
                        {
                            // Without a reel item, the scale comes from the wild stats entry.
                            ReelItemData rid = ReelHandler.Instance.GetItemData(ReelDataCenter.Instance.WildStatIndex);
                            if (rid != null)
                            {
                                animScale.x = rid.VisualData.animationScaleX;
                                animScale.y = rid.VisualData.animationScaleY;
                            }
                        }
                        int animationRow = row < rowAnimations.Length ? row : 0;
                        if (animationRow >= 0 && animationRow < rowAnimations.Length)
                        {
                            rowAnimations[animationRow].PlayAnimation(r, wildGO.transform.position, animScale, true);
                        }
                    }

                    // Make that wild visible again, play our animation.
                    WildsHandler.Instance.SetWildObjectVisible(true, row, r);

                    parentAnimGroup.AddToHiddenObjects(r, resultIndex);
                    parentAnimGroup.AddToHiddenResults(row, r);
                }
                else
                {
                    // Single tiles are left alone when this is a second-wild group, and ordinary
                    // groups whose parent is of wild type skip half tiles.
                    if (isWild2 && tileType == ReelItemTileType.SINGLE)
                    {
                        continue;
                    }
                    if (!isWild2 && parentAnimGroup.ItemType == ReelItemType.WILD && (tileType == ReelItemTileType.SECOND_HALF || tileType == ReelItemTileType.FIRST_HALF))
                    {
                        continue;
                    }
                    // Grab our reel value.
                    GameObject itemGO = item != null ? item.gameObject : reelGrp.GetItemObject(resultIndex);
                    // Null when no reel item was found, which sends the scale to the fallback
                    // below.
                    ReelItemVisualData_Json visualData = stackedReelItem == null ? null : stackedReelItem.GetVisualData();

                    // Play our current animation as usual.
                    if (itemGO != null)
                    {
                        bool bringToFront = true;
                        bool bringBehindSplash = false;
                        if(visualData != null && visualData.scaleOnBoxMatch ){
                            // Matching items next to an enlarged centre symbol are sent behind it
                            // instead of animating. This happens only when PlayScaleItem returned
                            // true and the item's visuals ask for box-match scaling.
                            if (hasScaleUp && IsAdjacentToCenterScale(r, row, results))
                            {
                                bringBehindSplash = true;
                            }
                        }

                        if (bringBehindSplash)
                        {
                            if (item != null)
                            {
                                item.SetBehindAnimation();
                            }
                        }
                        else
                        {
                            // Reset our layering.
                            if (item != null)
                            {
                                item.ResetLayering();
                            }

                            // In case we're an animating item on the reel.
                            Vector3 animScale = Vector3.one;
                            if (visualData != null)
                            {
                                animScale.x = visualData.animationScaleX;
                                animScale.y = visualData.animationScaleY;
                            }
                            else
                            {
                                // Without visual data, the scale is taken from item data 0.
                                ReelItemData rid = ReelHandler.Instance.GetItemData(0);
                                if (rid != null)
                                {
                                    animScale.x = rid.VisualData.animationScaleX;
                                    animScale.y = rid.VisualData.animationScaleY;
                                }
                            }

                            ReelItemData itemData = ReelHandler.Instance.GetItemData(result[r]);
                            // Cells of a symbol covering more than one row are registered with the
                            // parent group, except where a sticky visual sits.
                            if (!ResultAdjustmentsHandler.Instance.HasStickyVisualAt(row, r)
                                && itemData != null && itemData.VisualData.covers > 1)
                            {
                                parentAnimGroup.AddToHiddenObjects(r, resultIndex);
                                parentAnimGroup.AddToHiddenResults(row, r);
                            }
                            int animationRow = row < rowAnimations.Length ? row : 0;
                            if (animationRow >= 0 && animationRow < rowAnimations.Length)
                            {
                                rowAnimations[animationRow].PlayAnimation(r, itemGO.transform.position, animScale, bringToFront);
                            }
                        }
                    }
                }
            }
        }

        // Actually play our items.
        void PlayItems(ReelResultsEffectsData fxData, ReelResults results, int lineId, ReelAnimationGroup parentAnimGroup, bool hasScaleUp = false)
        {
            if (fxData == null || results == null || parentAnimGroup == null || ReelHandler.Instance == null || !ReelHandler.Instance.gameObject.activeSelf)
            {
                return;
            }

            LineResultEffectsData lineFx = fxData.GetLineFx(lineId);
            if (lineFx == null)
            {
                return;
            }

            // The wild group (itemId equal to wildId) plays on any line. Every other group returns
            // unless the line's item is its own.
            if (lineFx.lineItem != itemId && itemId != wildId)
            {
                return;
            }

            bool isExpanded = lineId >= 1000;
            int matchCount = lineFx.matches.Length;

            for (int j = 0; j < matchCount; j++)
            {
                // Same reversal as in the other overload: ids of 1000 and up walk right to left,
                // so 5 matches visit r = 4, 3, 2, 1, 0.
                int r = isExpanded ? matchCount - j - 1 : j;
                ItemResultEffectsData itemFx = lineFx.itemsData[r];

                // Skip if we don't have a match.
                if (!lineFx.matches[r] || itemFx == null || itemFx.itemObject == null)
                {
                    // This ends the whole walk rather than skipping one reel, so only the unbroken
                    // run of matches from the starting end is animated. On a normal line, a gap at
                    // reel 2 leaves reels 3 and 4 unplayed.
                    break;
                }

                // Skip if the item doesn't line up with our own ID.
                if (itemFx.statsId != itemId)
                {
                    continue;
                }

                int row = itemFx.reelPosition.row;
                int reel = itemFx.reelPosition.reel;
                ReelItemVisualData_Json visualData = ReelHandler.Instance.GetReelItemVisualData(itemFx.statsId);
                ReelItemObject item = itemFx.itemObject;
                // A positive indexAdjustment points back to the first tile of a multi-tile symbol,
                // and the hidden-object entry below uses the same adjusted index.
                if (itemFx.indexAdjustment > 0)
                {
                    Reel rl = ReelHandler.Instance.GetReel(reel);
                    item = rl.GetReelItemObject(itemFx.reelItemIndex - itemFx.indexAdjustment);
                }
                // Only this reel is skipped when the adjusted index finds no object.
                if (item == null)
                {
                    continue;
                }

                // Check if this is a wild item.
                // Special case for wilds, look for wilds at 
                // this location, if we don't have one, play normal
                // animation logic, otherwise, play the wild.
                if (itemFx.isWild && WildsHandler.Instance.CheckForWildAtLocation(row, reel))
                {
                    GameObject wildGO = WildsHandler.Instance.GetWildAtLocation(row, reel);
                    bool allowNormalWildAnimation = WildsHandler.Instance.AllowNormalWildAnimationAt(row, reel);
                    // In both wild paths, the wild's own animation plays only when the handler
                    // allows it. The wild is still made visible and registered with the parent
                    // group either way.
                    if (wildGO != null
                        && allowNormalWildAnimation)
                    {
                        // Play animation for this item ONLY.
                        Vector3 animScale = Vector3.one;
                        if (visualData != null)
                        {
                            animScale.x = visualData.animationScaleX;
                            animScale.y = visualData.animationScaleY;
                        }
                        else
                        {
                            ReelItem ri = itemFx.itemObject.reelItem;
                            if (ri != null)
                            {
                                animScale.x = ri.Data.VisualData.animationScaleX;
                                animScale.y = ri.Data.VisualData.animationScaleY;
                            }
                        }
                        int animationRow = row < rowAnimations.Length ? row : 0;
                        if (animationRow >= 0 && animationRow < rowAnimations.Length)
                        {
                            rowAnimations[animationRow].PlayAnimation(reel, wildGO.transform.position, animScale, true);
                        }
                    }

                    // Make that wild visible again, play our animation.
                    WildsHandler.Instance.SetWildObjectVisible(true, row, reel);

                    parentAnimGroup.AddToHiddenObjects(reel, itemFx.reelItemIndex);
                    parentAnimGroup.AddToHiddenResults(row, reel);
                }
                else
                {
                    // Play our current animation as usual.
                    if (itemFx.itemObject != null)
                    {
                        bool bringToFront = true;
                        bool bringBehindSplash = false;
                        if (visualData != null && visualData.scaleOnBoxMatch)
                        {
                            if (hasScaleUp && IsAdjacentToCenterScale(reel, row, results))
                            {
                                itemFx.itemObject.SetBehindAnimation();
                                bringBehindSplash = true;
                            }
                        }

                        if (!bringBehindSplash)
                        {
                            // Reset our layering.
                            itemFx.itemObject.ResetLayering();

                            // In case we're an animating item on the reel.
                            Vector3 animScale = Vector3.one;
                            if (visualData != null)
                            {
                                animScale.x = visualData.animationScaleX;
                                animScale.y = visualData.animationScaleY;
                            }
                            else
                            {
                                // Fixed fallback scale used when the stats id has no visual data.
                                animScale.x = 0.8f;
                                animScale.y = 0.8f;
							}

                            ReelItemData itemData = ReelHandler.Instance.GetItemData(itemFx.statsId);
                            if (!ResultAdjustmentsHandler.Instance.HasStickyVisualAt(row, reel)
                                && itemData != null && itemData.VisualData.covers > 1)
                            {
                                parentAnimGroup.AddToHiddenObjects(reel, itemFx.reelItemIndex - itemFx.indexAdjustment);
                                parentAnimGroup.AddToHiddenResults(row, reel);
                            }
                            int animationRow = row < rowAnimations.Length ? row : 0;
                            if (animationRow >= 0 && animationRow < rowAnimations.Length)
                            {
                                // Played at the adjusted object's position, which for a multi-tile
                                // symbol is its first tile.
                                rowAnimations[animationRow].PlayAnimation(reel, item.gameObject.transform.position, animScale, bringToFront);
                            }
                        }
                    }
                }
            }
        }

        public void PlayInstantPrizeItems(ReelResults results, ReelAnimationGroup parentAnimeGroup, int reel, int row, int itemID, string animName)
        {
            // row indexes rowAnimations directly with no fallback, so it must be below the number
            // of row groups.
            int resultIndex = results.resultReelItemArray[row][reel];

            // Grab our reel value.
            Reel reelGrp = ReelHandler.Instance.GetReel(reel);
            ReelItemObject item = reelGrp.GetReelItemObject(resultIndex);
            GameObject itemGO = item != null ? item.gameObject : reelGrp.GetItemObject(resultIndex);

            // In case we're an animating item on the reel.
            Vector3 animScale = Vector3.one;
            ReelItem reelItem = ReelHandler.Instance.GetReelItemOnReel(resultIndex, reel);
            animScale.x = reelItem.Data.VisualData.animationScaleX;
            animScale.y = reelItem.Data.VisualData.animationScaleY;

            parentAnimeGroup.AddToHiddenObjects(reel, resultIndex);
            parentAnimeGroup.AddToHiddenResults(row, reel);
            // An empty animName plays the default animation, and any other name selects that
            // animation.
            if (animName == string.Empty)
            {
                rowAnimations[row].PlayAnimation(reel, itemGO.transform.position, animScale, true);
            }
            else
            {
                rowAnimations[row].PlayItemWithMultipleAnim(reel, itemGO.transform.position, animScale, animName, true);
            }
        }

        /// <summary>
        /// True for the eight neighbours of the centre cell, diagonals included, and false for the
        /// centre itself. With the centre at reel 2, row 1, reel 3 row 2 is adjacent but reel 4 row
        /// 1 is not.
        /// </summary>
        private bool IsAdjacentToCenterScale(int reel, int row, ReelResults results)
        {
            bool adjacentX = reel == results.centerScaleReel + 1 || reel == results.centerScaleReel - 1;
            bool adjacentY = row == results.centerScaleRow + 1 || row == results.centerScaleRow - 1;

            bool isAdjacent = (adjacentX && adjacentY)
                || (adjacentX && row == results.centerScaleRow)
                || (adjacentY && reel == results.centerScaleReel);
            return isAdjacent;
        }

        /// <summary>
        /// Play the item's animation at the given position.
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="reelPos"></param>
        /// <param name="itemIndex"></param>
        public bool PlayAnimationAt(Vector3 pos, ReelPosition reelPos, int itemIndex)
        {
            // Returns false and plays nothing when there are no row groups or the row is past
            // them. The reel is not checked.
            if( rowAnimations == null || reelPos.row >= rowAnimations.Length )
            {
                return false;
            }

			// In case we're an animating item on the reel.
			ReelItem ri = ReelHandler.Instance.GetReelItem(itemIndex);
            Vector3 animScale = Vector3.one;
			animScale.x = ri.Data.VisualData.animationScaleX;
			animScale.y = ri.Data.VisualData.animationScaleY;
			rowAnimations[reelPos.row].PlayAnimation(reelPos.reel, pos, animScale, true);
            return true;
        }
        /// <summary>
        /// Stops every row group; each play overload calls this first so the previous call's
        /// animations do not linger.
        /// </summary>
        public void StopAnimations()
		{
			for (int i = 0; i < rowAnimations.Length; i++)
			{
				rowAnimations[i].StopAnimations();
			}
		}

        public void PauseAnimations()
        {
            for (int i = 0; i < rowAnimations.Length; i++)
            {
                rowAnimations[i].PauseAnimations();
            }
        }

        /// <summary>
        /// Stops the given reel in every row group, not just one.
        /// </summary>
        public void StopRowAnimationsOnReel(int reel)
		{

			for (int i = 0; i < rowAnimations.Length; i++)
			{
				rowAnimations[i].StopAnimationOnReel(reel);
			}
		}
	}
}
