namespace GarlaTor.Social
{
  /// <summary>
  /// The player's own data, as IFacebookService gives it.
  /// </summary>
  public class FacebookUserData
  {
  }
}
