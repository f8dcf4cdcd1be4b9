namespace Casino.BlackJack
{
  /// <summary>
  /// One player action, as IBlackJackGameServer.ReportPlayerAction takes it.
  /// </summary>
  public class BlackJackPlayerActionData
  {
  }
}
