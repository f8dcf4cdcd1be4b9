/*
 * Spin kinds numbered in declaration order, from MANUAL at 0 to RE_SPIN at 4.
 */
namespace SlotMachine
{
  public enum SpinType
  {
    MANUAL,
    AUTO_SPIN,
    FREE_SPIN,
    GIFT_SPIN,
    RE_SPIN
  }
}
