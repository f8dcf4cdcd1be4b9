namespace GarlaTor.Social
{
  /// <summary>
  /// The answer to an app invitation, as ISocialRequest gives it.
  /// </summary>
  public class FacebookAppInviteResult
  {
  }
}
