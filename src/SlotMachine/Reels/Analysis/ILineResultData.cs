/*
 * Contract for one payline's analysis result: the line's item indices and per-position match
 * flags, its longest streak with that streak's item and payout, wild and jackpot tallies, the
 * indices of special item kinds and the direction the streak is read in.
 */
namespace SlotMachine.Reels.Analysis
{
    public interface ILineResultData
    {
        int LineId { get; set; }
        int[] StatItemIndices { get; set; }
        bool[] ItemMatches { get; set; }
		
        int MaxStreak { get; set; }
        int ItemWithStreak { get; set; }
        long PayoutOfStreak { get; set; }
		
        int WildCounter { get; set; }
        int JackpotCounter { get; set; }
		
        int WildIdx { get; set; }
        int BonusIdx { get; set; }
        int ScatterIdx { get; set; }
        int JackpotIdx { get; set; }
        int Wild2Idx{ get; set; }
        int Wild3Idx{ get; set; }
        int Wild4Idx { get; set; }
        int Wild5Idx { get; set; }
        int WildFreeSpinIdx { get; set; }
        int WildStackedIdx { get; set; }
        bool HasTwinResult { get; set; }
        StreakDirection Direction { get; set; }

        /// <summary>
        /// Produces the StreakData used to work out this line's streak.
        /// </summary>
        StreakData SetupStreakData();
    }
}
