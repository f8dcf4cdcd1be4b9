using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using SlotMachine;
using SlotMachine.Reels;
using SlotMachine.Lines;
using SlotMachine.Benefits;
using SlotMachine.Math;

public class ResultsFactory {

	static DebugScatterResult debugScatter;

	#region Result Presets

	/// <summary>
	/// Drops any debug scatter sequence in progress, so the next debug_scatter request starts again
	/// from a plain scatter result.
	/// </summary>
	public static void ResetDebugScatter() {
		debugScatter = null;
	}

	/// <summary>
	/// Every type except debug_scatter first resets RTP to NORMAL, so a debug scatter sequence
	/// keeps the current RTP. Unknown types, and debug_scatter outside debug builds, return output
	/// unchanged.
	/// </summary>
	public static List<int> GenerateForcedResult(ControlledResultsData.ControlledResultsType resultType, List<int> output) {
		if (resultType != ControlledResultsData.ControlledResultsType.debug_scatter) {
			ReelDataCenter.Instance.SetRTPType (RTPtype.NORMAL, false);
		}

	    switch (resultType) {
			case ControlledResultsData.ControlledResultsType.regular_win: {
					output = new RegularWinResult().GetResults(output);
				}
				break;
			case ControlledResultsData.ControlledResultsType.fake_win: {
					output = new FakeWinResult().GetResults(output);
				}
				break;
			case ControlledResultsData.ControlledResultsType.big_win: {
					output = new BigWinResult().GetResults(output);
				}
				break;
			case ControlledResultsData.ControlledResultsType.mega_win: {
					output = new MegaWinResult().GetResults(output);
				}
				break;
			case ControlledResultsData.ControlledResultsType.ultra_win: {
					output = new UltraWinResult().GetResults(output);
				}
				break;
			case ControlledResultsData.ControlledResultsType.bonus_win: {
					output = new BonusResult().GetResults(output);
				}
				break;
			case ControlledResultsData.ControlledResultsType.scatter_win: {
					output = new ScatterResult().GetResults(output);
				}
				break;
			case ControlledResultsData.ControlledResultsType.joker_win: {
					output = new JokerResult().GetResults(output);
				}
				break;
			case ControlledResultsData.ControlledResultsType.loss: {
					output = new LoseResult().GetResults(output);
				}
				break;
			case ControlledResultsData.ControlledResultsType.collectible_win: {
					output = new CollectibleResult().GetResults(output);
				}
				break;
			case ControlledResultsData.ControlledResultsType.debug_scatter: {
				if (!Debug.isDebugBuild) {
					break;
				}
				// The first debug_scatter call gives a normal scatter result and starts the
				// sequence. Later calls advance it until IsFinished, then the sequence is cleared.
				if (debugScatter == null) {
					output = new ScatterResult().GetResults(output);
					debugScatter = new DebugScatterResult();
				}
				else {
					debugScatter.GetNextItem();
					output = debugScatter.GetResults(output);
					if (debugScatter.IsFinished) {
						debugScatter = null;
					}
				}
				}
				break;
		}

		return output;
	}

	/// <summary>
	/// Builds the visible window around each reel's stop index. Falls back to a bet of 5 when
	/// BetsManager is absent.
	/// </summary>
	public static ReelResults CreateResults(int[] output, ThemeData themeData, ReelStatsData statsData, ReelStatsData.ReelData[] statsReelsData) {
		int rows = themeData.rowCount;

		long currentBet = BetsManager.Instance != null ? BetsManager.Instance.CurrentBet : 5;
		long totalBet = currentBet * themeData.maxLines;

		ReelResults result = new ReelResults (rows, output.Length, currentBet, totalBet, themeData.activeSlots);
		result.reelRTP = RTPtype.NORMAL;
		result.SetRequiredItemCounts(statsData);
		// The stop lands on the middle row: 3 rows gives 1, 4 rows gives 1, 5 rows gives 2.
		int middleIndex = Mathf.CeilToInt(rows * 0.5f) - 1;
		for (int i = 0; i < output.Length; i++) {
			int resultIndex = output[i];
			ReelStatsData.ReelData reelData = statsReelsData[i];
			int[] items = reelData.reelItemIndex;
			int[] indeces = new int[rows];
			int[] results = new int[rows];
			int j, val;
			for (j = 0; j < rows; j++) {
				// Row j shows stop + j - middle, wrapped to the strip. With 3 rows and stop 10,
				// rows show strip indices 9, 10 and 11.
				val = j - middleIndex + resultIndex;
				val = SlotUtils.GetNormalizedIndex (val, items.Length);
				results [j] = items [val];
				indeces [j] = val;
			}
			result.SetReelResult (i, results);
			result.SetReelItemIndexResult (i, indeces);
			//near win
			int nearIndex = -1 - middleIndex + resultIndex;
			nearIndex = SlotUtils.GetNormalizedIndex (nearIndex, items.Length);
			result.nearWinItems [i] = items [nearIndex];
		}

		result.CountSpecialItems(statsData);

		return result;
	}

	/// <summary>
	/// Rewrites reel columns from new stop indices using the same window maths as CreateResults.
	/// Only reels below both the row width and output.Length are touched. Near-win items and
	/// special counts are left as they were.
	/// </summary>
	public static void AdjustResults (ref ReelResults results, int[] output, ReelStatsData statsData, ReelStatsData.ReelData[] statsReelsData) {
		if (results == null) {
			return;
		}
		
		int rows = results.resultReelItemArray.Length;
		int middleIndex = Mathf.CeilToInt (rows / 2.0f) - 1;
		
		if (middleIndex < 0 || middleIndex >= rows) {
			return;
		}
		
		int[] middleRow = results.resultReelItemArray [middleIndex];
		
		for (int i = 0; i < middleRow.Length; i++) {
			if (i >= output.Length) {
				break;
			}
			
			int resultIndex = output [i];
			ReelStatsData.ReelData reelData = statsReelsData [i];
			int[] items = reelData.reelItemIndex;
			int[] indeces = new int[rows];
			int[] resultItems = new int[rows];
			
			for (int j = 0; j < rows; j++) {
				int val = j - middleIndex + resultIndex;
				val = SlotUtils.GetNormalizedIndex (val, items.Length);
				resultItems [j] = items [val];
				indeces [j] = val;
			}
			results.SetReelResult (i, resultItems);
			results.SetReelItemIndexResult(i, indeces);
		}
	}

	/// <summary>
	/// Evaluates paylines 1 to maxLines, which are 1-based. Lines with no LineData are skipped. The
	/// payout lines are loaded from the theme when none are passed.
	/// </summary>
	public static ReelResults AnalyzeResults (
		ReelResults result, ThemeData themeData,
		ReelStatsData statsData, ReelStatsLineAnalysisData analysisData,
		ReelTwinItemsData twinsData, PayoutLinesData linesData = null, int columnLimit = -1) {
		
		long currentBet = BetsManager.Instance != null ? BetsManager.Instance.CurrentBet : 5;
		long totalBet = currentBet * themeData.maxLines;
		
		if (linesData == null) {
			linesData = PayoutLinesData.LoadData (themeData.rowCount, themeData.reelsCode);
		}

		List<int> lines = new List<int>();
		for(int x=1; x<=themeData.maxLines; x++){
			lines.Add(x);
		}

		for (int i = 0; i < lines.Count; i++) {	
			int payLine = lines [i];
			LineData lineData = linesData.GetData (payLine);
			if (lineData != null) {
				ReelResultHandler.AnalyzeLineItems(ref result, lineData, statsData, analysisData, twinsData, 1, columnLimit, payLine);
			}
		}

		result.UpdateResultType ();
		result.SetWinType (totalBet, statsData, columnLimit);
		return result;
	}
	#endregion
	#region helper functions
	/// <summary>
	/// Searches the reel stats data for specific win types based on the payout per row
	/// </summary>
	/// <returns>The item from win type.</returns>
	/// <param name="winType">Win type.</param>
	/// <param name="statsData">Stats data.</param>
	public static int GetItemFromWinType(SlotWinType winType, ReelStatsData statsData)
	{
		TPair<int>[] payoutSorted = GetSortedPayout(statsData);
		int specialItems = GetSpecialItemCount(statsData);
		int item = -1;

		int smallestWinIndex;
		if (winType == SlotWinType.Fake)
		{
			// The Fake target is half-way down the non-special count. With 12 items and 4 special,
			// that is index 4. It then moves to lower payers while the symbol is a high payer.
			smallestWinIndex = Mathf.FloorToInt((statsData.reelItemPayout.Length - specialItems) * 0.5f);
            
			if(smallestWinIndex >= 0 && smallestWinIndex < payoutSorted.Length)
			{
				item = payoutSorted[smallestWinIndex].value1;
					
				//extra check for fake wins to not use high paying items
				for(int i=smallestWinIndex+1; IsHighPaying(item) && i<payoutSorted.Length; i++)
				{
					item = payoutSorted[i].value1;
				}
			}
			
		}
		else if (winType == SlotWinType.Regular)
		{
			// The Regular target is a quarter of the way down. With 12 items and 4 special, that
			// is index 2.
			smallestWinIndex = Mathf.FloorToInt((statsData.reelItemPayout.Length - specialItems) * 0.25f);
			if(smallestWinIndex >= 0 && smallestWinIndex < payoutSorted.Length)
			{
				item = payoutSorted[smallestWinIndex].value1;
			}
		}
		else //any other win type
		{
			// Other win types take the highest paying non-wild. All except Ultra then step one
			// entry lower. For the list [Wild, A, B], Ultra gets A and Big or Mega get B.
			item = payoutSorted[0].value1;
		
			int skips=1;
			while (statsData.IsWildItem(item) && skips < payoutSorted.Length)
			{
				item = payoutSorted[skips].value1;
				skips++;
			}

			if (winType != SlotWinType.Ultra && skips < payoutSorted.Length)
			{
				// Reduce the number of items that are given to better win types
				item = payoutSorted[skips].value1;
			}				
		}

		return item;
	}

	public static bool IsHighPaying(int item)
	{
		ReelItemData data = ReelHandler.Instance.GetItemData(item);
		return data != null && data.VisualData != null && data.VisualData.highPayer;
	}
	
	/// <summary>
	/// Gets all reel items from ReelStatsData with an index, reel, and payout stored
	/// </summary>
	/// <returns>The sorted payout.</returns>
	/// <param name="statsData">Stats data.</param>
	/// <param name="reverse">If set to <c>true</c> reverse.</param>
	public static TPair<int>[] GetSortedPayout(ReelStatsData statsData, bool reverse = true)
	{
		List<TPair<int>> indexPayout = new List<TPair<int>>();
		for (int i=0; i<statsData.reelItemPayout.Length; i++)
		{
			ReelStatsData.ReelItemPayout reelItemPayout = statsData.reelItemPayout[i];
			
			TPair<int> pair = new TPair<int>();
			pair.value1 = i;
			pair.value2 = reelItemPayout.payoutPerRow[reelItemPayout.payoutPerRow.Length-1];
			indexPayout.Add(pair);
		}
		
		indexPayout.Sort(new IndexPayoutComparer());
		if (reverse)
			indexPayout.Reverse();
		
		return indexPayout.ToArray();
	}
	
	/// <summary>
	/// Gets the number of special items.
	/// </summary>
	/// <returns>The special item count.</returns>
	/// <param name="statsData">Stats data.</param>
	public static int GetSpecialItemCount(ReelStatsData statsData)
	{
		int count=0;
		if (statsData.reelBonusIndex != -1)
			count++;
		if (statsData.reelCollectibleIndex != -1)
			count++;
		if (statsData.reelJackpotIndex != -1)
			count++;
		if (statsData.reelJokerIndex != -1)
			count++;
		if (statsData.reelScatterIndex != -1)
			count++;
		if (statsData.reelWild2Index != -1)
			count++;
		if (statsData.reelWild3Index != -1)
			count++;
		if (statsData.reelWildFreespinIndex != -1)
			count++;
		if (statsData.reelWildIndex != -1)
			count++;

		return count;
	}
	
	/// <summary>
	/// Gets all the items shown when the current itemIndex is shown
	/// </summary>
	/// <returns>The visible items.</returns>
	/// <param name="reel">Reel.</param>
	/// <param name="itemIndex">Item index.</param>
	public static int[] GetColumnItems(ReelStatsData.ReelData reel, int itemIndex, ThemeData themeData) {
		int[] column = new int[themeData.rowCount];
		int middleIndex = Mathf.CeilToInt(themeData.rowCount * 0.5f) - 1;
		for(int i=0; i<themeData.rowCount; i++) {
			int index = SlotUtils.GetNormalizedIndex(itemIndex + (i-middleIndex), reel.reelItemIndex.Length);
			column[i] = reel.reelItemIndex[index];
		}
		return column;
	}
	
	/// <summary>
	/// Gets all the indeces shown when the current itemIndex is shown
	/// </summary>
	/// <returns>The visible items.</returns>
	/// <param name="reel">Reel.</param>
	/// <param name="itemIndex">Item index.</param>
	public static int[] GetColumnIndeces(ReelStatsData.ReelData reel, int itemIndex, ThemeData themeData) {
		int[] column = new int[themeData.rowCount];
		int middleIndex = Mathf.CeilToInt(themeData.rowCount * 0.5f) - 1;
		for(int i=0; i<themeData.rowCount; i++) {
			int index = SlotUtils.GetNormalizedIndex(itemIndex + (i-middleIndex), reel.reelItemIndex.Length);
			column[i] = index;
		}
		return column;
	}
	
	/// <summary>
	/// Gets the nearest item index that does not match with any of the items that will cause a match
	/// </summary>
	/// <returns>The item index.</returns>
	/// <param name="itemsToAvoid">Items to avoid.</param>
	/// <param name="reelData">Reel data.</param>
	/// <param name="statsData">Stats data.</param>
	public static int GetItemWithoutMatch(int[] itemsToAvoid, ReelStatsData.ReelData reelData, ReelStatsData statsData,
		ThemeData themeData)
	{
		int itemIndex = UnityEngine.Random.Range(0, reelData.reelItemIndex.Length);
		
		for(int j=0; j<reelData.reelItemIndex.Length; j++)
		{
			int[] column = GetColumnItems(reelData, itemIndex, themeData);
			
			if (CheckItemsForMatches(itemsToAvoid, column, statsData, true) || HasSpecialItem(statsData, column))
			{
				itemIndex++; //move onwards
				
				if (itemIndex >= reelData.reelItemIndex.Length)
					itemIndex = 0;
			}
			else
			{
				return itemIndex;
			}
		}
		
		return itemIndex;
	}
	
	/// <summary>
	/// Gets the nearest item index that will create a match with the item supplied
	/// </summary>
	/// <returns>The item match.</returns>
	/// <param name="item">Item.</param>
	/// <param name="reelData">Reel data.</param>
	/// <param name="statsData">Stats data.</param>
	public static int GetItemMatch(int item, ReelStatsData.ReelData reelData, ReelStatsData statsData,
		ThemeData themeData, bool allowWild = false, bool isStacked = false)
	{
		int itemIndex = UnityEngine.Random.Range(0, reelData.reelItemIndex.Length);
		int middleIndex = Mathf.CeilToInt(themeData.rowCount * 0.5f) - 1;
		
		for(int j=0; j<reelData.reelItemIndex.Length; j++)
		{
			int[] column = GetColumnItems(reelData, itemIndex, themeData);

			bool twoCovered = statsData.ItemCover(item) == 2 && (column[middleIndex-1] == item || column[middleIndex+1] == item);
			bool triCovered = statsData.ItemCover(item) == 3 && column[middleIndex-1] == item && column[middleIndex+1] == item;
             
			if(!statsData.IsItemSingle(item) && !twoCovered && !triCovered)
            {
                itemIndex++; //move onwards

                if (itemIndex >= reelData.reelItemIndex.Length)
					itemIndex = 0;

			}
			else if( DoItemsMatch(item, reelData.reelItemIndex[itemIndex], statsData, allowWild) && !statsData.IsSpecialItem(reelData.reelItemIndex[itemIndex]))
			{
				if (!allowWild)
				{ //if wild is not allowed
					if (HasWildInColumn(statsData, column))
					{ //but there's already a wild in the column, then skip
						itemIndex++;
						if (itemIndex >= reelData.reelItemIndex.Length)
							itemIndex = 0;

						continue;
					}
				}

				// Only single items are counted. Stacked needs more than 2 copies, which means all
				// three rows of a 3-row window. Non-stacked needs at most 1, so a non-single item
				// always passes the non-stacked test.
				int itemCount = 0;
				foreach(int i in column) {
					if(i == item && statsData.IsItemSingle(item)) {
						itemCount++;
					}
				}

				if((itemCount > 2 && isStacked) || (itemCount <= 1 && !isStacked)) {
					return itemIndex;

				} else {
					itemIndex++; //move onwards
					if (itemIndex >= reelData.reelItemIndex.Length)
						itemIndex = 0;
				}
			}
			else
			{
				itemIndex++; //move onwards
				if (itemIndex >= reelData.reelItemIndex.Length)
					itemIndex = 0;
			}
		}
		
		return -1;
	}

	/// <summary>
	/// Finds a stop whose symbol exactly equals item, since wilds are not allowed here. Returns -1
	/// if the strip has none.
	/// </summary>
	public static int GetItem(int item, ReelStatsData.ReelData reelData, ReelStatsData statsData, ThemeData themeData)
	{
		int itemIndex = UnityEngine.Random.Range(0, reelData.reelItemIndex.Length);
		
		for(int j=0; j<reelData.reelItemIndex.Length; j++)
		{

			if( DoItemsMatch(item, reelData.reelItemIndex[itemIndex], statsData))
			{
				return itemIndex;

			}
			else
			{
				itemIndex++; //move onwards
				if (itemIndex >= reelData.reelItemIndex.Length)
					itemIndex = 0;
			}
		}
		
		return -1;
	}

	/// <summary>
	/// Gets the item match on the first row of the reel
	/// </summary>
	/// <returns>The special item match.</returns>
	/// <param name="item">Item.</param>
	/// <param name="reelData">Reel data.</param>
	/// <param name="statsData">Stats data.</param>
	public static int GetSpecialItemMatch(int item, ReelStatsData.ReelData reelData, ReelStatsData statsData)
	{
		int itemIndex = UnityEngine.Random.Range(0, reelData.reelItemIndex.Length);
		
		for(int j=0; j<reelData.reelItemIndex.Length; j++)
		{
			int[] columns = new int[]{reelData.reelItemIndex[itemIndex]};
			if (CheckItemsForMatches(item, columns, statsData))
			{
				return itemIndex;
				
			}
			else
			{
				itemIndex++; //move onwards
				if (itemIndex >= reelData.reelItemIndex.Length)
					itemIndex = 0;
			}
		}
		
		return 0;
	}
	
	/// <summary>
	/// Checks if an item from 1 set matches the other. Use DoItemsMatch. Returns true if an item matches
	/// </summary>
	/// <returns><c>true</c> if any item matches; otherwise, <c>false</c>.</returns>
	/// <param name="items1">Items1.</param>
	/// <param name="items2">Items2.</param>
	/// <param name="statsData">Stats data.</param>
	/// <param name="allowWild">If set to <c>true</c> allow wild.</param>
	public static bool CheckItemsForMatches(int[] items1, int[] items2, ReelStatsData statsData, bool allowWild = false)
	{
		foreach (int item1 in items1)
		{
			if (CheckItemsForMatches(item1, items2, statsData, allowWild))
				return true;
		}
		
		return false;
	}
	
	
	public static bool CheckItemsForMatches(int itemToCheck, int[] items2, ReelStatsData statsData, bool allowWild = false)
	{
		foreach (int item2 in items2)
		{
			if (DoItemsMatch(itemToCheck, item2, statsData, allowWild))
				return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Tests if two items match, wild items also count as a match, unless wilds are disallowed
	/// </summary>
	/// <returns><c>true</c>, if items match, <c>false</c> otherwise.</returns>
	/// <param name="item1">Item1.</param>
	/// <param name="item2">Item2.</param>
	/// <param name="statsData">Stats data.</param>
	/// <param name="allowWild">If set to <c>true</c> allow wild.</param>
	public static bool DoItemsMatch(int item1, int item2, ReelStatsData statsData, bool allowWild = false)
	{
		if (item1 == -1 || item2 == -1 || statsData == null)
		{
			return false;
		}
		
		if (item1 == item2)
			return true;
		
		if (allowWild)
		{
			return statsData.IsWildItem(item1) || statsData.IsWildItem(item2);
		}
		
		return false;
	}
	
	/// <summary>
	/// Checks if the items array contains any type of special item
	/// </summary>
	/// <returns><c>true</c>, if special item was hased, <c>false</c> otherwise.</returns>
	/// <param name="statsData">Stats data.</param>
	/// <param name="items">Items.</param>
	public static bool HasSpecialItem(ReelStatsData statsData, int[] items)
	{
		foreach (int item in items)
		{
			if (statsData.IsSpecialItem(item))
				return true;
				
		}
		
		return false;
	}
	
	/// <summary>
	/// Checks the input for any wild items. Returns true if wild item is found
	/// </summary>
	/// <returns><c>true</c>, if in column was hased, <c>false</c> otherwise.</returns>
	/// <param name="statsData">Stats data.</param>
	/// <param name="items">Items.</param>
	public static bool HasWildInColumn(ReelStatsData statsData, int[] items)
	{
		foreach (int item in items)
		{
			if (statsData.IsWildItem(item))
				return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Changes the array from a list of reel indeces into a particular line data arrangement
	/// </summary>
	/// <returns>The order to line data.</returns>
	/// <param name="output">Output.</param>
	/// <param name="lineData">Line data.</param>
	/// <param name="statsData">Stats data.</param>
	public static int[] ChangeOrderToLineData(int[] output, LineData lineData, ReelStatsData statsData)
	{
		int[] newOutput = new int[output.Length];
		
		ReelStatsData.ReelData[] reelsData = statsData.reelData;
		
		for (int i=0; i<lineData.resultCoords.Length && i<output.Length; i++)
		{
			int indxOffset = lineData.resultCoords[i]-1;
			newOutput[i] = output[i]+indxOffset;
			
			if (newOutput[i] >= reelsData[i].reelItemIndex.Length)
				newOutput[i] = 0;
			
			if (newOutput[i] < 0)
				newOutput[i] = reelsData[i].reelItemIndex.Length-1;
		}
		
		return newOutput;
	}
	#endregion
}

public class IndexPayoutComparer : IComparer<TPair<int>> {
	
	/// <summary>
	/// Orders ascending by payout (value2).
	/// </summary>
	public int Compare(TPair<int> x, TPair<int> y)
	{
		if (x.value2 > y.value2)
			return 1;
		else if (x.value2 == y.value2)
			return 0;
		
		return -1;
	}
}
