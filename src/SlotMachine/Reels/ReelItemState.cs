/*
 * Three item states: NORMAL 0, MOVING 1 and HIGHLIGHTED 2.
 */
namespace SlotMachine.Reels
{
  public enum ReelItemState
  {
    NORMAL,
    MOVING,
    HIGHLIGHTED
  }
}
