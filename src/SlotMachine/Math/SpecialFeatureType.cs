/*
 * Feature kinds numbered from NONE at 0 to FREESPIN_SCATTERS at 7 in declaration order.
 */
namespace SlotMachine.Math
{
  public enum SpecialFeatureType : int
  {
    NONE = 0, 
    ACTIVATORS, 
    REPLACE_ITEMS, 
    FREE_SPINS, 
    UNIQUE_JACKPOT,
    DYNAMIC_COLLECTIBLE,
    SECOND_CHANCE,
    FREESPIN_SCATTERS
  }
}
