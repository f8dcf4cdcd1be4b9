/*
 * Login outcomes Success 0, Canceled 1 and Failed 2, which IFacebookService.LogState reports.
 */
namespace GarlaTor.Social
{
  public enum FacebookLoginState
  {
    Success,
    Canceled,
    Failed
  }
}
