/*
 * Nine tiered values from 0 to 8, three each for star, diamond and black diamond; NONE is 9.
 */
namespace SlotMachine.Math
{
  public enum BiggestWinType : int
  {
    STAR_1 = 0,
    STAR_2,
    STAR_3,
    DIAMOND_1,
    DIAMOND_2,
    DIAMOND_3,
    BLACK_DIAMOND_1,
    BLACK_DIAMOND_2,
    BLACK_DIAMOND_3,
    NONE,
  }
}
