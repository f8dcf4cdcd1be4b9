namespace Casino.BlackJack
{
  /// <summary>
  /// One blackjack game's state, as IBlackJackGameServer passes it.
  /// </summary>
  public class BlackJackGameData
  {
  }
}
