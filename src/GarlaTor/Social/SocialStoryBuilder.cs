namespace GarlaTor.Social
{
  /// <summary>
  /// A story to post, as IFacebookService.SendFrictionlessFeed takes it.
  /// </summary>
  public class SocialStoryBuilder
  {
  }
}
