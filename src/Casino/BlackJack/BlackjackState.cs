/*
 * A serializable enum with five members, implicitly numbered from LOADING at 0 to EXIT at 4.
 */
namespace Casino.BlackJack
{
  [System.Serializable]
  public enum BlackJackState
  {
    LOADING,
    FINDING_GAME,
    ENTERING_GAME,
    INGAME,
    EXIT
  }
}
