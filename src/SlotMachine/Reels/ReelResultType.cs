/*
 * Result kinds numbered in declaration order, from LOSE at 0 to WILD2 at 9.
 */
namespace SlotMachine.Reels
{
  public enum ReelResultType
  {
    LOSE,
    NORMAL,
    BONUS,
    SCATTER,
    JOKER,
    RANDOM,
    RESPIN,
    PROGRESSIVE_JACKPOT,
    WILD,
    WILD2,
  };
}
