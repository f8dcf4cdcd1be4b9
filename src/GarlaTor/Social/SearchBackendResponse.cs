namespace GarlaTor.Social
{
  /// <summary>
  /// The search backend's answer, handed to a SearchBackendResponseHandler.
  /// </summary>
  public class SearchBackendResponse
  {
  }
}
