namespace DailyChallenge
{
	/// <summary>
	/// A challenge's goal, trigger and reward for one level band.
	/// </summary>
	public class SegmentData
	{
		public enum RewardType
		{
			COINS,
			GEMS,
			CARD_BRONZE
		}

		public int id;
		public long goal;
		public long trigger;
		public RewardType rewardType;
		public long reward;

		/// <summary>
		/// Reads a reward type's name, case and surrounding spaces aside; an unknown name gives
		/// COINS.
		/// </summary>
		public static RewardType ConvertRewardType(string value)
		{
			RewardType type;
			if (value != null && System.Enum.TryParse(value.Trim(), true, out type) && System.Enum.IsDefined(typeof(RewardType), type))
			{
				return type;
			}
			return RewardType.COINS;
		}
	}
}
