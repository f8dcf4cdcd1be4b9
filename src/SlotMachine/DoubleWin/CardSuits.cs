/*
 * Four suits with implicit values, from CLUB at 0 to DIAMOND at 3.
 */
namespace SlotMachine.DoubleWin
{
  public enum CardSuits
  {
    CLUB,
    SPADE,
    HEART,
    DIAMOND
  }
}
