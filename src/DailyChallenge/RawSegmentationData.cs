namespace DailyChallenge
{
	/// <summary>
	/// One level band, such as "lvl_1_15" for levels 1 to 15.
	/// </summary>
	public class RawSegmentationData
	{
		public string id;
		public int minlevel;
		public int maxlevel;
	}
}
