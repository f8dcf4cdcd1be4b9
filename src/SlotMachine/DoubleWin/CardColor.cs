/*
 * Two card colours: BLACK is 0 and RED is 1.
 */
namespace SlotMachine.DoubleWin
{
  public enum CardColor
  {
    BLACK,
    RED
  }
}
