namespace DailyChallenge
{
	/// <summary>
	/// The daily challenges' settings; the default setup sets none.
	/// </summary>
	public class RawDCSettings
	{
	}
}
