using System.Collections.Generic;

namespace DailyChallenge
{
	/// <summary>
	/// The daily-challenge setup: the level bands, the challenges by id and the ones that may be
	/// picked at random.
	/// </summary>
	public class DailyChallengeData
	{
		public List<RawSegmentationData> segmentation;
		public List<RawConditionsData> conditions;
		public RawDCSettings settings;
		public Dictionary<int, ChallengeData> challenges;
		public List<ChallengeIDs> randomChallenges;
	}
}
