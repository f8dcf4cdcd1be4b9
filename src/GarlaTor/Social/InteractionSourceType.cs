/*
 * Sides of an interaction, SENDER 0 and RECEIVER 1, which ICupidonManager.GetSourceType returns.
 */
namespace GarlaTor.Social
{
  public enum InteractionSourceType
  {
    SENDER,
    RECEIVER
  }
}
