namespace GarlaTor.Data
{
  /// <summary>
  /// The save point backend's answer, handed to a SavePointResponseHandler.
  /// </summary>
  public class SavePointBackendResponse
  {
  }
}
