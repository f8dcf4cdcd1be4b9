/*
 * Tests how SwrveOnboardingOutputs resolves the stops for an onboarding spin number of the
 * LUCKY_CLASSIC_777 machine. They come from the bundled local resource or from the remote JSON
 * passed to StartSwrve. When no usable entry exists, it returns the stops it was given. A
 * UserFlagService is registered under "default" before each test, and the onboarding-completed
 * flag in PlayerPrefs turns remote outputs off.
 */
using System;
using System.Collections.Generic;
using GarlaTor.Core;
using SlotMachine;
using SlotMachine.Reels;
using UnityEngine;
using Velrivex.GarlaTor.impl;
using Xunit;

namespace Game.Tests
{
	public class SwrveOnboardingOutputsTests : IDisposable
	{
		private readonly Scene scene = new Scene();
		private readonly SwrveOnboardingOutputs outputs = new SwrveOnboardingOutputs((int)Machine.LUCKY_CLASSIC_777);

		public SwrveOnboardingOutputsTests()
		{
			Services.Register("default", new UserFlagService());
		}

		public void Dispose()
		{
			scene.Dispose();
		}

		/// <summary>
		/// A fixed fallback list, so that a returned fallback can be told apart from stops taken
		/// from a resource.
		/// </summary>
		private static List<int> Random()
		{
			return new List<int>() { 7, 7, 7, 7, 7 };
		}

		[Fact]
		public void The_bundled_resource_gives_the_listed_spins_their_stops()
		{
			Assert.Equal(new List<int>() { 9, 11, 19, 4, 3 }, outputs.GetOutputFromLocal(Random(), 1));
			// Spins 4 and -1 have no entries, and machine id -1 has no resource, so all three give
			// back the fallback.
			Assert.Equal(Random(), outputs.GetOutputFromLocal(Random(), 4));
			Assert.Equal(Random(), outputs.GetOutputFromLocal(Random(), -1));
			Assert.Equal(Random(), new SwrveOnboardingOutputs(-1).GetOutputFromLocal(Random(), 1));
			ReelDataCenter data = ReelDataCenter.Instance;
			// Each of the first three bundled spins must pay at least one line.
			for (int spin = 1; spin <= 3; spin++)
			{
				ReelResults result = ResultsFactory.CreateResults(outputs.GetOutputFromLocal(Random(), spin).ToArray(), data.CurrentThemeData, data.StatsData, data.StatsData.reelData);
				ResultsFactory.AnalyzeResults(result, data.CurrentThemeData, data.StatsData, new SlotMachine.Math.ReelStatsLineAnalysisData(data.StatsData), null);
				Assert.NotEmpty(result.lineResults);
			}
		}

		[Fact]
		public void The_remote_resource_gives_stops_parsing_each_entry_and_skipping_short_ones()
		{
			scene.StartSwrve("{ \"onboarding_machine_53\": { \"output_spin_1\": \"1,2,3,4,5,6\", \"output_spin_2\": \"1,x,3,4,5\", \"output_spin_3\": \"1,2,3\" } }");

			// An entry with six values keeps only the first five.
			Assert.Equal(new List<int>() { 1, 2, 3, 4, 5 }, outputs.GetOutputFromRemote(Random(), 1));
			// An unparsable value becomes 0, and an entry with only three values falls back.
			Assert.Equal(new List<int>() { 1, 0, 3, 4, 5 }, outputs.GetOutputFromRemote(Random(), 2));
			Assert.Equal(Random(), outputs.GetOutputFromRemote(Random(), 3));
		}

		[Fact]
		public void The_remote_resource_is_skipped_once_onboarding_is_completed_or_without_swrve()
		{
			// Before StartSwrve there is no remote data, and once onboarding is flagged as
			// completed the remote entry is ignored.
			Assert.Equal(Random(), outputs.GetOutputFromRemote(Random(), 1));

			scene.StartSwrve("{ \"onboarding_machine_53\": { \"output_spin_1\": \"1,2,3,4,5\" } }");
			PlayerPrefs.SetInt("flag_onboarding_completed", 1);

			Assert.Equal(Random(), outputs.GetOutputFromRemote(Random(), 1));
		}
	}
}
