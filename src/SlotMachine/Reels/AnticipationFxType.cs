/*
 * Anticipation effects target either the shown items (0) or the spinning reel (1).
 */
namespace SlotMachine.Reels
{
  public enum AnticipationFxType
  {
    FX_ON_SHOWN_ITEMS,
    FX_ON_SPINNING_REEL
  }
}
