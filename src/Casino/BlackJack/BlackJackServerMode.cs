/*
 * Values delivered to the IBlackJackGameServer.GetServerMode callback: LOCAL is 0 and ONLINE is 1.
 */
namespace Casino.BlackJack
{
  public enum BlackJackServerMode
  {
    LOCAL,
    ONLINE
  }
}
