/*
 * Tile parts numbered from SINGLE at 0 through the halves and thirds, up to LAST_FOURTH at 9.
 */
namespace SlotMachine.Reels
{
  public enum ReelItemTileType
  {
    SINGLE = 0,
    FIRST_HALF,
    SECOND_HALF,
    FIRST_THIRD,
    SECOND_THIRD,
    LAST_THIRD,
    FIRST_FOURTH,
    SECOND_FOURTH,
    THIRD_FOURTH,
    LAST_FOURTH,
  }
}
