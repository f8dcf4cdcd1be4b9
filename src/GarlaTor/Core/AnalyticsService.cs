namespace GarlaTor.Core
{
	/// <summary>
	/// The game's analytics service, registered in Services under "default" when the game sends
	/// analytics.
	/// </summary>
	public class AnalyticsService
	{
		public static bool IsRegistered()
		{
			return Services.Get<AnalyticsService>("default") != null;
		}
	}
}
