namespace GarlaTor.Social
{
  /// <summary>
  /// One social interaction, as ICupidonManager and IGiftsSocialInteraction pass it.
  /// </summary>
  public class InteractionData
  {
  }
}
