/*
 * Tests ChallengesFactory's default daily challenge data, its update from the remote resource and
 * its CSV parsers. xUnit makes a new instance, and so a new Scene, for each test and disposes it
 * afterwards. Tests that need the remote resource load JSON into the scene before calling the
 * update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DailyChallenge;
using Xunit;
using RewardType = DailyChallenge.SegmentData.RewardType;

namespace Game.Tests
{
	public class ChallengesFactoryTests : IDisposable
	{
		private readonly Scene scene = new Scene();

		public void Dispose()
		{
			scene.Dispose();
		}

		private static ChallengeData Challenge(DailyChallengeData data, ChallengeIDs id)
		{
			// Challenges are indexed by the enum's integer value, so the list order must follow
			// ChallengeIDs.
			return data.challenges[(int)id];
		}

		[Fact]
		public void The_default_setup_has_six_bands_and_a_segment_per_band_for_each_challenge()
		{
			DailyChallengeData data = ChallengesFactory.CreateData();

			// Each challenge has one segment per band, in this order, so index 5 is the band from
			// 500 up.
			Assert.Equal(new[] { "lvl_1_15", "lvl_16_30", "lvl_31_50", "lvl_51_99", "lvl_100_499", "lvl_500_1000000" }, data.segmentation.Select(s => s.id));
			ChallengeData spins = Challenge(data, ChallengeIDs.PLAY_SPINS);
			Assert.Equal(new long[] { 300, 400, 500, 500, 500, 500 }, spins.segments.Select(s => s.goal));
			Assert.Equal(new long[] { 750, 1500, 2500, 2500, 5000, 5000 }, spins.segments.Select(s => s.reward));
			Assert.All(spins.segments, s => Assert.Equal(RewardType.COINS, s.rewardType));
			ChallengeData bet = Challenge(data, ChallengeIDs.SPIN_WITH_BET_AMOUNT);
			Assert.Equal(16, bet.level.min);
			Assert.Equal(new long[] { 500, 500, 3000, 3000, 3000, 3000 }, bet.segments.Select(s => s.trigger));
			Assert.Equal(RewardType.CARD_BRONZE, bet.segments[5].rewardType);
			ChallengeData scratch = Challenge(data, ChallengeIDs.USE_SRATCHCARDS);
			Assert.Equal((31, 50), (scratch.level.min, scratch.level.max));
			Assert.Equal(RewardType.GEMS, Challenge(data, ChallengeIDs.CLEAR_ALL).segments[0].rewardType);
			Assert.Equal(14, data.randomChallenges.Count);
		}

		[Theory]
		[InlineData("16,31,51", new[] { "lvl_1_15", "lvl_16_30", "lvl_31_50", "lvl_51_1000000" })]
		[InlineData("1,16,31", new[] { "lvl_1_15", "lvl_16_30", "lvl_31_1000000" })]
		public void The_remote_resource_replaces_the_bands_and_a_challenges_settings(string segments, string[] bands)
		{
			// Each number in segments starts a band and the band before ends just below it, the
			// last band runs to 1000000, and a band from 1 is added when the list doesn't start at
			// 1: 16,31,51 gives four bands, 1,16,31 three.
			scene.StartSwrve("{ \"dailychallenge\": { \"segments\": \"" + segments + "\", " +
				"\"PLAY_SPINS_goals\": \"100,5000000000\", \"PLAY_SPINS_triggers\": \"2\", \"PLAY_SPINS_range\": \"5, 40\", " +
				"\"PLAY_SPINS_rewards\": \"10,20\", \"PLAY_SPINS_rewardtype\": \" gems ,Card_Bronze\", " +
				"\"GET_BIG_WIN_rewards\": \"9\" } }");
			DailyChallengeData data = ChallengesFactory.CreateData();

			ChallengesFactory.UpdateFromSwrve(ref data);

			Assert.Equal(bands, data.segmentation.Select(s => s.id));
			ChallengeData spins = Challenge(data, ChallengeIDs.PLAY_SPINS);
			Assert.Equal((5, 40), (spins.level.min, spins.level.max));
			// A list shorter than the bands repeats its last value, so two goals give 100, then
			// 5000000000, too large for int, for the other five bands.
			Assert.Equal(new long[] { 100, 5000000000, 5000000000, 5000000000, 5000000000, 5000000000 }, spins.segments.Select(s => s.goal));
			Assert.All(spins.segments, s => Assert.Equal(2, s.trigger));
			Assert.Equal(new long[] { 10, 20, 20, 20, 20, 20 }, spins.segments.Select(s => s.reward));
			// Reward types are trimmed and matched without regard to case.
			Assert.Equal(new[] { RewardType.GEMS, RewardType.CARD_BRONZE }, spins.segments.Take(2).Select(s => s.rewardType));
			Assert.Equal(new long[] { 1, 1, 2, 2, 2, 2 }, Challenge(data, ChallengeIDs.GET_BIG_WIN).segments.Select(s => s.reward));
		}

		[Fact]
		public void Without_a_registered_swrve_service_the_defaults_stay()
		{
			scene.StartSwrve("{ \"dailychallenge\": { \"segments\": \"16,31,51\", \"PLAY_SPINS_goals\": \"100\" } }");
			// Registering null under default leaves no service for the update, so the loaded
			// resource is ignored and the six default bands stay.
			GarlaTor.Core.Services.Register<SwrveService>("default", null);
			DailyChallengeData data = ChallengesFactory.CreateData();

			ChallengesFactory.UpdateFromSwrve(ref data);

			Assert.Equal(6, data.segmentation.Count);
			Assert.Equal(300, Challenge(data, ChallengeIDs.PLAY_SPINS).segments[0].goal);
		}

		[Fact]
		public void Csv_lists_drop_bad_numbers_keep_every_reward_type_and_give_null_for_nothing()
		{
			// Entries that don't parse or are empty are dropped and spaces are trimmed; an empty
			// or null string gives null, not an empty list; chips maps to COINS.
			Assert.Equal(new List<int> { 16, 31 }, ChallengesFactory.GetListIntFromCSV("16, x,31"));
			Assert.Equal(new List<long> { 5000000000 }, ChallengesFactory.GetListLongFromCSV("5000000000,,"));
			Assert.Null(ChallengesFactory.GetListIntFromCSV(""));
			Assert.Null(ChallengesFactory.GetRewardTypesFromCSV(null));
			Assert.Equal(new List<RewardType> { RewardType.GEMS, RewardType.COINS, RewardType.CARD_BRONZE }, ChallengesFactory.GetRewardTypesFromCSV("GEMS,chips,card_bronze"));
		}
	}
}
