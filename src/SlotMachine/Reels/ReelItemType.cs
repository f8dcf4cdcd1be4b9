/*
 * Item kinds from NORMAL at 0 to WILD2 at 9; WILD3 is 6, so it comes before WILD2.
 */
namespace SlotMachine.Reels
{
  public enum ReelItemType
  {
    NORMAL = 0,
    BONUS,
    SCATTER,
    WILD,
    JOKER,
    COLLECTIBLE,
    WILD3,
    JACKPOT,
    RESPIN,
    WILD2
  }
}
