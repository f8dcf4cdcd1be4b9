namespace GarlaTor.Social
{
  /// <summary>
  /// The player's friends, as IFacebookService gives them.
  /// </summary>
  public class FacebookFriendsList
  {
  }
}
