namespace GarlaTor.Social
{
  /// <summary>
  /// The answer to a friend invitation, as ISocialFriendResolver gives it.
  /// </summary>
  public class FacebookRequestResult
  {
  }
}
