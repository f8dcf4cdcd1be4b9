namespace GarlaTor.Social
{
  /// <summary>
  /// A new interaction, as ICupidonManager.CreateInteraction takes it.
  /// </summary>
  public class CreateInteractionRequest
  {
  }
}
