/*
 * Builds the default daily challenge setup (level segments, per-segment goals and rewards, level
 * limits for each challenge, and a pool of random challenges), then lets attributes of a remote
 * Swrve resource override it. CreateData adds the level segments first, because every challenge
 * built through Add and CreateChallenge gets one SegmentData per segment counted at that moment.
 * Per-challenge level limits, triggers and rewards are then patched onto the dictionary entries.
 * UpdateFromSwrve may later replace the segmentation from a comma-separated list of starting
 * levels and passes each challenge its own CSV attributes. The three CSV helpers turn those
 * attribute strings into lists.
 */
using UnityEngine;
using System.Collections.Generic;

namespace DailyChallenge
{
public class ChallengesFactory
{
	/// <summary>
	/// Name of the Swrve resource that UpdateFromSwrve reads; without it nothing is overridden.
	/// </summary>
	private const string SWRVE_RES_KEY = "dailychallenge";

	/// <summary>
	/// Attribute holding comma-separated starting levels, one per segment, such as "16,31,51".
	/// </summary>
	private const string SWRVE_ATTR_SEGMENTS = "segments";
	/// <summary>
	/// These suffixes are appended to the enum name of a challenge id to form its attribute names,
	/// so GET_BIG_WIN's goals are read from "GET_BIG_WIN_goals".
	/// </summary>
	private const string SWRVE_ATTR_REWARDS = "_rewards";
	private const string SWRVE_ATTR_REWARDTYPE = "_rewardtype";
	private const string SWRVE_ATTR_GOALS = "_goals";
	private const string SWRVE_ATTR_TRIGGERS = "_triggers";	
	private const string SWRVE_ATTR_RANGE = "_range";

	public const bool ALLOW_WEEKLY_CHALLENGE = false;

	/// <summary>
	/// Every other member is static, so an instance holds no state.
	/// </summary>
	public ChallengesFactory()
	{

	}

	/// <summary>
	/// Returns a fully populated default configuration. Challenge entries can only be patched after
	/// their Add call, because indexing the dictionary for an id not yet added throws
	/// KeyNotFoundException.
	/// </summary>
	public static DailyChallengeData CreateData()
	{
		DailyChallengeData challengeData = new DailyChallengeData();		
		challengeData.segmentation = new List<RawSegmentationData>();
		challengeData.conditions = new List<RawConditionsData>();
		challengeData.settings = new RawDCSettings();
		challengeData.challenges = new Dictionary<int, ChallengeData>();
		challengeData.randomChallenges = new List<ChallengeIDs>();

		//LEVEL SEGMENTATION

		AddSegmentation(ref challengeData, 1, 15);
		AddSegmentation(ref challengeData, 16, 30);
		AddSegmentation(ref challengeData, 31, 50);
		AddSegmentation(ref challengeData, 51, 99);
		AddSegmentation(ref challengeData, 100, 499);
		AddSegmentation(ref challengeData, 500, 1000000);

		// This is 6 here, so each challenge gets six segments. A goal array shorter than that
		// repeats its last value: PLAY_SPINS {300, 400, 500} gives goals 300, 400, 500, 500, 500,
		// 500.
		int segmentCount = challengeData.segmentation.Count;

		// With a single value, the goal of 4 applies to all six segments.
		Add(ref challengeData, ChallengeIDs.CLEAR_ALL,		"fin", "Clear all challenges.", 								segmentCount, 	new int[] { 4 } );

		Add(ref challengeData, ChallengeIDs.PLAY_SPINS,		"spn", "Spin {0} times", 										segmentCount, 	new int[] { 300, 400, 500 });
		Add(ref challengeData, ChallengeIDs.COLLECT_LOBBY_BONUS,		"lby", "Collect Lobby Bonus {0} times",			segmentCount, 	new int[] { 2, 3, 4 });
		Add(ref challengeData, ChallengeIDs.SPIN_WITH_BET_AMOUNT,		"bet", "Spin with {1} or higher bet amount",		segmentCount, 	new int[] { 10, 10, 10, 15 });
		// CreateChallenge opens every challenge to levels 1 to 1000000, so limits are narrowed
		// afterwards on the stored entry.
		challengeData.challenges[(int)ChallengeIDs.SPIN_WITH_BET_AMOUNT].level.min = 16;
		// Replaces the default trigger of 1 that CreateChallenge gives every segment.
		challengeData.challenges[(int)ChallengeIDs.SPIN_WITH_BET_AMOUNT].SetTriggers( new int[] {500, 500, 3000, 3000} );
		Add(ref challengeData, ChallengeIDs.WIN_FREE_SPINS,	"fsp", "Win Free Spins {0} times", 							segmentCount, 	new int[] { 2, 2, 2, 3, 3, 3 });
		challengeData.challenges[(int)ChallengeIDs.WIN_FREE_SPINS].level.min = 12;
		Add(ref challengeData, ChallengeIDs.WIN_BONUS_GAME,	"mgm", "Play Bonus Game {0} times",							segmentCount, 	new int[] { 2, 2, 2, 3, 3, 3 });
		challengeData.challenges[(int)ChallengeIDs.WIN_BONUS_GAME].level.min = 8;

		Add(ref challengeData, ChallengeIDs.GET_WILD_WINS, "wld", "Get {0} Wins with Wild Symbol", 						segmentCount, 	new int[] { 10, 10, 10 });
		Add(ref challengeData, ChallengeIDs.WIN_5_OF_A_KIND,	"wn5", "Win 5-Of-A-Kind {0} times", 						segmentCount, 	new int[] { 5, 5, 5 });

		Add(ref challengeData, ChallengeIDs.GET_BIG_WIN,		"bwn", "Get Big Win", 										segmentCount, 	new int[] { 3, 3, 3 });
		Add(ref challengeData, ChallengeIDs.GET_MEGA_WIN,		"mwn", "Get Mega Win", 										segmentCount, 	new int[] { 2, 2, 2 });
		Add(ref challengeData, ChallengeIDs.GET_ULTRA_WIN,	"uwn", "Get an Ultra Win", 									segmentCount, 	new int[] { 1, 1, 1 });
		// Both limits are set only after GET_ULTRA_WIN exists; the mega win starts at level 16 and
		// the ultra win at 31.
		challengeData.challenges[(int)ChallengeIDs.GET_MEGA_WIN].level.min = 16;
		challengeData.challenges[(int)ChallengeIDs.GET_ULTRA_WIN].level.min = 31;
		
		Add(ref challengeData, ChallengeIDs.LIKE_PAGE,		"lfb", "Visit our Facebook Page!", segmentCount, 				new int[] { 1 });
		Add(ref challengeData, ChallengeIDs.EDIT_PROFILE,		"pfl", "Customize your player profile!", segmentCount, 		new int[] { 1 });
		Add(ref challengeData, ChallengeIDs.JOIN_A_CLUB,			"clj", "Join a Casino Club", segmentCount, 				new int[] { 1 });
		Add(ref challengeData, ChallengeIDs.DONATE_TO_CLUB,		"cld", "Donate {0} to your Club", segmentCount, 			new int[] { 500, 500, 500 });
		challengeData.challenges[(int)ChallengeIDs.DONATE_TO_CLUB].level.min = 31;
		challengeData.challenges[(int)ChallengeIDs.DONATE_TO_CLUB].SetTriggers( new int[] { 500, 500, 500 } );
		Add(ref challengeData, ChallengeIDs.EARN_CLUB_POINTS,		"cle", "Earn {0} Club points", segmentCount, 					new int[] { 100, 100, 100, 100, 150, 200 });
		challengeData.challenges[(int)ChallengeIDs.EARN_CLUB_POINTS].level.min = 31;
		challengeData.challenges[(int)ChallengeIDs.EARN_CLUB_POINTS].SetTriggers( new int[] { 1, 1, 1 } );
		Add(ref challengeData, ChallengeIDs.WRITE_ON_CLUB_WALL,	"clw", "Write on the club wall", segmentCount, 				new int[] { 1 });
		Add(ref challengeData, ChallengeIDs.ADD_SOCIAL_FRIENDS,	"fnd", "Add {0} Friends", segmentCount, 						new int[] { 3, 5, 7 });
		Add(ref challengeData, ChallengeIDs.USE_SRATCHCARDS,		"scr", "Use Scratch Cards {0} times", segmentCount, 			new int[] { 3, 5, 10 });
		// Together with the minimum set below SEND_FRIEND_GIFT, scratch cards end up limited to
		// levels 31 through 50.
		challengeData.challenges[(int)ChallengeIDs.USE_SRATCHCARDS].level.max = 50;

		Add(ref challengeData, ChallengeIDs.SEND_FRIEND_GIFT,		"sfg", "Send Drinks or Item {0} times", segmentCount, 	new int[] { 4, 4, 4 });
		challengeData.challenges[(int)ChallengeIDs.USE_SRATCHCARDS].level.min = 31;

		//REWARDS

		challengeData.challenges[(int)ChallengeIDs.CLEAR_ALL].SetRewards(SegmentData.RewardType.GEMS, new long[] { 5, 10, 15, 15, 20, 20 });
		// Each reward array has six values, one per default segment, and replaces the COINS reward
		// of 500 × (segment + 1) that CreateChallenge set.
		challengeData.challenges[(int)ChallengeIDs.PLAY_SPINS].SetRewards(SegmentData.RewardType.COINS, new long[] { 750, 1500, 2500, 2500, 5000, 5000 });
		challengeData.challenges[(int)ChallengeIDs.COLLECT_LOBBY_BONUS].SetRewards(SegmentData.RewardType.COINS, new long[] { 750, 1500, 2500, 2500, 5000, 5000 });
		challengeData.challenges[(int)ChallengeIDs.SPIN_WITH_BET_AMOUNT].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.WIN_FREE_SPINS].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.WIN_BONUS_GAME].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.GET_WILD_WINS].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.WIN_5_OF_A_KIND].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.GET_BIG_WIN].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.GET_MEGA_WIN].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.GET_ULTRA_WIN].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.LIKE_PAGE].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.EDIT_PROFILE].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.JOIN_A_CLUB].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.DONATE_TO_CLUB].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.EARN_CLUB_POINTS].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.WRITE_ON_CLUB_WALL].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.ADD_SOCIAL_FRIENDS].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.USE_SRATCHCARDS].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );
		challengeData.challenges[(int)ChallengeIDs.SEND_FRIEND_GIFT].SetRewards(SegmentData.RewardType.CARD_BRONZE, new long[] {1, 1, 2, 2, 2, 2} );

		//RANDOM
		challengeData.randomChallenges.Add(ChallengeIDs.SPIN_WITH_BET_AMOUNT);
		// Fourteen of the twenty challenges enter the random pool; CLEAR_ALL, PLAY_SPINS,
		// COLLECT_LOBBY_BONUS, LIKE_PAGE, EDIT_PROFILE and SEND_FRIEND_GIFT are left out.
		challengeData.randomChallenges.Add(ChallengeIDs.WIN_FREE_SPINS);
		challengeData.randomChallenges.Add(ChallengeIDs.WIN_BONUS_GAME);
		challengeData.randomChallenges.Add(ChallengeIDs.GET_WILD_WINS);
		challengeData.randomChallenges.Add(ChallengeIDs.WIN_5_OF_A_KIND);
		challengeData.randomChallenges.Add(ChallengeIDs.GET_BIG_WIN);
		challengeData.randomChallenges.Add(ChallengeIDs.GET_MEGA_WIN);
		challengeData.randomChallenges.Add(ChallengeIDs.GET_ULTRA_WIN);
		challengeData.randomChallenges.Add(ChallengeIDs.JOIN_A_CLUB);
		challengeData.randomChallenges.Add(ChallengeIDs.DONATE_TO_CLUB);
		challengeData.randomChallenges.Add(ChallengeIDs.EARN_CLUB_POINTS);
		challengeData.randomChallenges.Add(ChallengeIDs.WRITE_ON_CLUB_WALL);
		challengeData.randomChallenges.Add(ChallengeIDs.ADD_SOCIAL_FRIENDS);
		challengeData.randomChallenges.Add(ChallengeIDs.USE_SRATCHCARDS);

		return challengeData;
	}

	/// <summary>
	/// Segment bounds are inclusive, and the id encodes them, so (1, 15) becomes "lvl_1_15". The
	/// calls in CreateData keep the ranges contiguous.
	/// </summary>
	private static void AddSegmentation(ref DailyChallengeData data, int min, int max)
	{
		string id = string.Format("lvl_{0}_{1}", min, max);

		data.segmentation.Add( new RawSegmentationData() { id = id, minlevel = min, maxlevel = max } );
	}

	/// <summary>
	/// Dictionary.Add throws ArgumentException on a repeated key, so each ChallengeIDs value may be
	/// added only once.
	/// </summary>
	private static void Add(ref DailyChallengeData data, ChallengeIDs challenge, string key, string desc, int segmentCount, params int[] goals)
	{
		data.challenges.Add( (int)challenge, CreateChallenge(challenge, key, desc, segmentCount, goals) );
	}

	/// <summary>
	/// Builds one challenge with a SegmentData per segment. Each segment takes its goal from the
	/// array by index, with a trigger of 1 and a coin reward that grows with the segment index.
	/// </summary>
	private static ChallengeData CreateChallenge(ChallengeIDs challenge, string key, string desc, int segmentCount, params int[] goals)
	{
		ChallengeData challengeData = new ChallengeData();

		challengeData.id = challenge;
		challengeData.keyId = key;
		challengeData.description = desc;
		challengeData.level = new LevelRange(1, 1000000);

		challengeData.segments = new SegmentData[segmentCount];
		
		// An empty goal array falls back to 1; otherwise its last entry pads the missing segments.
		int lastGoal = (goals.Length <= 0) ? 1 : goals[goals.Length - 1];

		for(int i = 0; i < segmentCount; ++i)
		{
			int goal = (i >= goals.Length) ? lastGoal : goals[i];

			// The default reward is 500 coins per step, so segment 0 gets 500 and segment 5 gets
			// 3000.
			SegmentData segmentData = new SegmentData()
			{
				id = i,
				goal = goal,
				trigger = 1,
				rewardType = SegmentData.RewardType.COINS,
				reward = (500 * (i + 1))
			};

			challengeData.segments[i] = segmentData;
		}

		return challengeData;
	}

	/// <summary>
	/// Leaves the data untouched and returns quietly when the service is unregistered or the
	/// resource is absent. Each attribute is applied only when it is non-empty, so a partial
	/// resource overrides only what it names.
	/// </summary>
	public static void UpdateFromSwrve(ref DailyChallengeData challengeData)
	{
		if (!SwrveService.IsRegistered())
		{
			return;
		}

		SwrveUnity.ResourceManager.SwrveResource resource = null;

		// Any missing link in this chain leaves the resource null, which ends the update below.
		if(SwrveComponent.Instance != null && SwrveComponent.Instance.SDK != null && SwrveComponent.Instance.SDK.ResourceManager != null)
		{
			resource = SwrveComponent.Instance.SDK.ResourceManager.GetResource(SWRVE_RES_KEY);
		}

		if(resource == null)
		{
			return;
		}

		////LEVEL SEGMENT
		string levelSegString = resource.GetAttribute(SWRVE_ATTR_SEGMENTS, string.Empty);
		if(!string.IsNullOrEmpty(levelSegString))
		{
			// Items that do not parse as integers are dropped, so "16,x,31" yields [16, 31].
			List<int> levels = GetListIntFromCSV(levelSegString);
			int levelsCount = levels.Count;

			// At least two starting levels are needed; a single value leaves the segmentation as
			// it is.
			if(levelsCount > 1)
			{
				List<RawSegmentationData> newSegs = new List<RawSegmentationData>();

				int min = 1;
				// For "16,31,51,100,500", levels[0]-1 = 15 > 1, giving a first segment 1 to 15,
				// and the loop starts at i = 0 (16 to 30, …, 500 to 1000000). For "1,16,31",
				// levels[0]-1 = 0 is not above 1, so the first segment is 1 to 15, taken from
				// levels[1], and the loop starts at i = 1 so that 16 is not used twice. A leading
				// 2 is skipped the same way.
				int max = ((levels[0] - 1) > min) ? (levels[0] - 1) : ((levels[1] - 1));
				int i = (((levels[0]-1) > min)?0:1);
				
				newSegs.Add( new RawSegmentationData() { id = string.Format("lvl_{0}_{1}", min, max), minlevel = min, maxlevel = max } );
				
				for(; i < levelsCount; ++i)
				{
					min = levels[i];
					// Each segment ends one level before the next start; the last one is open to
					// 1000000.
					max = ((i+1) >= levels.Count) ? 1000000 : (levels[i+1] - 1);

					newSegs.Add( new RawSegmentationData() { id = string.Format("lvl_{0}_{1}", min, max), minlevel = min, maxlevel = max } );
				}

				if(newSegs.Count > 1)
				{
					challengeData.segmentation.Clear();
					challengeData.segmentation = newSegs;
				}
			}
		}		

		////GOALS & TRIGGERS & REWARDS
		using(var enumerator = challengeData.challenges.Values.GetEnumerator())	
		{
			ChallengeData challenge = null;
			while(enumerator.MoveNext())
			{
				challenge = enumerator.Current;

				// Enum names rather than numeric ids key the Swrve attributes, so renaming an enum
				// member changes which attributes are read.
				string challenegeIdString = challenge.id.ToString();
				
				string levelRangeString = resource.GetAttribute(challenegeIdString + SWRVE_ATTR_RANGE, string.Empty);
				string goalsString =resource.GetAttribute(challenegeIdString + SWRVE_ATTR_GOALS, string.Empty);
				string triggerString = resource.GetAttribute(challenegeIdString + SWRVE_ATTR_TRIGGERS, string.Empty);

				string rewardsString = resource.GetAttribute(challenegeIdString + SWRVE_ATTR_REWARDS, string.Empty);
				string rewardTypeString = resource.GetAttribute(challenegeIdString + SWRVE_ATTR_REWARDTYPE, string.Empty);
				
				
				if(!string.IsNullOrEmpty(levelRangeString))
				{
					challenge.ApplySwrveLevelRange( GetListIntFromCSV(levelRangeString) );
				}

				if(!string.IsNullOrEmpty(goalsString))
				{
					challenge.ApplySwrveGoals( GetListLongFromCSV(goalsString) );
				}	
				
				if(!string.IsNullOrEmpty(triggerString))
				{
					challenge.ApplySwrveTriggers( GetListLongFromCSV(triggerString) );
				}	
				
				// Rewards are applied only when both amounts and types are present, since each
				// needs the other.
				if(!string.IsNullOrEmpty(rewardsString) && !string.IsNullOrEmpty(rewardTypeString))
				{
					challenge.ApplySwrveRewards( GetListLongFromCSV(rewardsString), GetRewardTypesFromCSV(rewardTypeString) );
				}					
			}
		}	
	}

	/// <summary>
	/// Returns null for null or empty input, but returns an empty list when no item parses. Items
	/// are not trimmed here, but int.TryParse accepts surrounding whitespace by default.
	/// </summary>
	public static List<int> GetListIntFromCSV(string valueString)
	{
		if(string.IsNullOrEmpty(valueString))
		{
			return null;
		}	
		string[] items = valueString.Split(new char[] {','});
		
		List<int> result = new List<int>();
		
		for(int i = 0; i < items.Length; ++i)
		{
			int value = 0;
			if(int.TryParse(items[i], out value))
			{
				result.Add(value);
			}			
		}	
		
		return result;
	}
	
	/// <summary>
	/// Same rules as the int version, but values outside the int range still parse.
	/// </summary>
	public static List<long> GetListLongFromCSV(string valueString)
	{
		if(string.IsNullOrEmpty(valueString))
		{
			return null;
		}	
		string[] items = valueString.Split(new char[] {','});
		
		List<long> result = new List<long>();
		
		for(int i = 0; i < items.Length; ++i)
		{
			long value = 0;
			if(long.TryParse(items[i], out value))
			{
				result.Add(value);
			}			
		}	
		
		return result;
	}	
	
	/// <summary>
	/// Unlike the numeric parsers, no item is dropped: each one goes through
	/// SegmentData.ConvertRewardType. The list length therefore equals the number of
	/// comma-separated items, which keeps types aligned by position with the reward amounts.
	/// </summary>
	public static List<SegmentData.RewardType> GetRewardTypesFromCSV(string valueString)
	{
		if(string.IsNullOrEmpty(valueString))
		{
			return null;
		}	
		string[] items = valueString.Split(new char[] {','});
		
		if(items.Length <= 0)
		{
			return null;
		}	
		
		List<SegmentData.RewardType> result = new List<SegmentData.RewardType>();
		
		for(int i = 0; i < items.Length; ++i)
		{
			result.Add(SegmentData.ConvertRewardType(items[i]));
		}	
		
		return result;
	}		
}
}
