/*
 * Three display modes: NORMAL 0, FREESPIN 1 and SPECIAL_RESPIN 2.
 */
namespace SlotMachine
{
  public enum SlotDisplayMode
  {
    NORMAL,
    FREESPIN,
    SPECIAL_RESPIN
  }
}
