namespace DailyChallenge
{
	/// <summary>
	/// One condition of the daily challenges; the default setup has none.
	/// </summary>
	public class RawConditionsData
	{
	}
}
