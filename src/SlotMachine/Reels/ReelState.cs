/*
 * Reel states numbered in order, from NEW at 0 to RESULTS at 4.
 */
namespace SlotMachine.Reels
{
  public enum ReelState
  {
    NEW,
    IDLE,
    SPINNING_MOVING,
    SPINNING_STOPPED,
    RESULTS
  }
}
