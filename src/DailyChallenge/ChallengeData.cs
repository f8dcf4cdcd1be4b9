using System.Collections.Generic;

namespace DailyChallenge
{
	/// <summary>
	/// One challenge with a segment per level band. Each list given per segment may be shorter
	/// than the bands: its last value then stands for the rest, as CreateChallenge does with goals.
	/// </summary>
	public class ChallengeData
	{
		public ChallengeIDs id;
		public string keyId;
		public string description;
		public LevelRange level;
		public SegmentData[] segments;

		private static T ForSegment<T>(IList<T> values, int segment)
		{
			return values[segment < values.Count ? segment : values.Count - 1];
		}

		public void SetTriggers(int[] triggers)
		{
			for (int i = 0; i < segments.Length; ++i)
			{
				segments[i].trigger = ForSegment(triggers, i);
			}
		}

		/// <summary>
		/// Every segment gets the reward type and its amount.
		/// </summary>
		public void SetRewards(SegmentData.RewardType rewardType, long[] rewards)
		{
			for (int i = 0; i < segments.Length; ++i)
			{
				segments[i].rewardType = rewardType;
				segments[i].reward = ForSegment(rewards, i);
			}
		}

		/// <summary>
		/// Takes [min, max]; a missing value leaves that end as it was.
		/// </summary>
		public void ApplySwrveLevelRange(List<int> range)
		{
			if (range.Count > 0)
			{
				level.min = range[0];
			}
			if (range.Count > 1)
			{
				level.max = range[1];
			}
		}

		public void ApplySwrveGoals(List<long> goals)
		{
			for (int i = 0; i < segments.Length && goals.Count > 0; ++i)
			{
				segments[i].goal = ForSegment(goals, i);
			}
		}

		public void ApplySwrveTriggers(List<long> triggers)
		{
			for (int i = 0; i < segments.Length && triggers.Count > 0; ++i)
			{
				segments[i].trigger = ForSegment(triggers, i);
			}
		}

		/// <summary>
		/// Pairs the amounts and the types per segment; both are needed.
		/// </summary>
		public void ApplySwrveRewards(List<long> rewards, List<SegmentData.RewardType> rewardTypes)
		{
			for (int i = 0; i < segments.Length && rewards.Count > 0 && rewardTypes.Count > 0; ++i)
			{
				segments[i].reward = ForSegment(rewards, i);
				segments[i].rewardType = ForSegment(rewardTypes, i);
			}
		}
	}
}
