namespace UI.Root.TopHUD
{
  /// <summary>
  /// The exit view of the top HUD; ExitData names its Mode.
  /// </summary>
  public class ExitRootView
  {
    public enum Mode
    {
    }
  }
}
