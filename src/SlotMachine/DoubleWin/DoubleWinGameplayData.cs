using UnityEngine;

namespace SlotMachine.DoubleWin
{
    /// <summary>
    /// One gamble: the coins when the popup opened, the stake (the win being gambled), the
    /// player's second-chance tokens and the multiplier the pick won (0 for a loss).
    /// </summary>
    public class DoubleWinGameplayData
    {
        #region PROPERTIES
        public long originalCoinValue { get; set; }
        public long previousWinnings { get; set; }
        public int secondChanceTokens { get; set; }
        public int multiplier { get; set; }
        #endregion

        #region METHODS
        /// <summary>
        /// The second-chance tokens that the player's saved data holds.
        /// </summary>
        public static int GetSecondChanceTokens()
        {
            return PlayerPrefs.GetInt( "second_chance_tokens", 0 );
        }
        #endregion
    }
}
