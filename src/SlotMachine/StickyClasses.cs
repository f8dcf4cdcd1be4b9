/*
 * Sticky classes numbered from NONE at 0 to LONG_STACKED at 4.
 */
namespace SlotMachine
{
  public enum StickyClasses
  {
    NONE,
    GENERIC,
    STICKY_ROLLING,
    SPREADING,
    LONG_STACKED
  }
}
