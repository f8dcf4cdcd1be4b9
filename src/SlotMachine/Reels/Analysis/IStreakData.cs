/*
 * Contract for finding a streak of matching items along a line of reel items. SetupData is given
 * an ILineResultData before computing, AddReelsLimit caps the reels considered, and ComputeStreak
 * or ComputeStreakForCombination evaluates items, counting the several wild kinds, in the set
 * Direction.
 */
using SlotMachine.Math;
using UnityEngine;

namespace SlotMachine.Reels.Analysis
{
    public interface IStreakData
    {
        int StreakItem { get; set; }
        int StreakCount { get; set; }
        int WildItem { get; set; }
        int Wild2Item { get; set; }
        int Wild3Item { get; set; }
        int Wild4Item { get; set; }
        int Wild5Item { get; set; }
        int WildFreeSpinItem { get; set; }
        int WildStackedItem { get; set; }
        int ValidWildStreak{ get; set; }
        int TotalWildCount { get; set; }
        int TotalWild2Count { get; set; }
        int TotalWild3Count { get; set; }
        int TotalWild4Count { get; set; }
        int TotalWild5Count { get; set; }
        bool IsCountingWild { get; set; }
        int[] ResultItems { get; set; }
        StreakDirection Direction { get; set; }
        void SetupData(ILineResultData lineResult);
        /// <summary>
        /// When called with no argument the limit passed is -1.
        /// </summary>
        void AddReelsLimit(int limit = -1);
        bool[] ComputeStreak(ReelStatsLineAnalysisData analysisData);
        StreakResultData ComputeStreakForCombination(int[] combinationItems, ReelStatsLineAnalysisData analysisData);
    }

    /// <summary>
    /// Which end of the line a streak is counted from.
    /// </summary>
    public enum StreakDirection
    {
        LEFT_TO_RIGHT = 0,
        RIGHT_TO_LEFT = 1
    }

}
