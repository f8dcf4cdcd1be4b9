namespace GarlaTor.Social
{
  /// <summary>
  /// The friends backend's answer, handed to a FriendsBackendResponseHandler.
  /// </summary>
  public class FriendsBackendResponse
  {
  }
}
