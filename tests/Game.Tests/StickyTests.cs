/*
 * Tests sticky wilds over successive spins through ResultAdjustmentsHandler. StartHandler sets the
 * theme's sticky class before it destroys the old handler and builds a new one, so the new handler
 * picks up that class. The remote outputs make spin 1 land a single wild at row 1, reel 2, and
 * make spin 2 stop on 10 on every reel, so the second spin's wilds come only from the sticky
 * behaviour. Wilds lists every (row, reel) cell that holds item 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SlotMachine;
using SlotMachine.Reels;
using UnityEngine;
using Velrivex.Events;
using Xunit;

namespace Game.Tests
{
	public class StickyTests : IDisposable
	{
		private readonly Scene scene = new Scene();
		private readonly SlotMachineManager machine;
		private ResultAdjustmentsHandler handler;

		public StickyTests()
		{
			machine = scene.OpenMachine();
			scene.StartSwrve("{ \"onboarding_machine_53\": { \"output_spin_1\": \"3,3,4,3,3\", \"output_spin_2\": \"10,10,10,10,10\" } }");
		}

		public void Dispose()
		{
			scene.Dispose();
		}

		private ResultAdjustmentsHandler StartHandler(StickyClasses stickyClass)
		{
			ReelDataCenter.Instance.CurrentThemeData.stickyClass = stickyClass;
			UnityEngine.Object.Destroy(ResultAdjustmentsHandler.Instance.gameObject);
			handler = scene.Add<ResultAdjustmentsHandler>("ResultAdjustments");
			handler.Initialize();
			return handler;
		}

		private ReelResults Spin()
		{
			machine.Spin();
			return ReelResultHandler.Instance.GetLatestResult();
		}

		private static IEnumerable<(int, int)> Wilds(ReelResults result)
		{
			for (int row = 0; row < result.resultArray.Length; row++)
				for (int reel = 0; reel < result.ReelCount; reel++)
					if (result.resultArray[row][reel] == 0)
						yield return (row, reel);
		}

		/// <summary>
		/// The wild cells expected on the second spin for each class: rolling moves the wild one
		/// reel left, spreading covers reels 2 and 3, and long stacked fills all of reel 2.
		/// </summary>
		public static IEnumerable<object[]> Behaviours()
		{
			yield return new object[] { StickyClasses.STICKY_ROLLING, new[] { (1, 1) } };
			yield return new object[] { StickyClasses.SPREADING, new[] { (1, 2), (1, 3) } };
			yield return new object[] { StickyClasses.LONG_STACKED, new[] { (0, 2), (1, 2), (2, 2) } };
		}

		[Theory]
		[MemberData(nameof(Behaviours))]
		public void A_landed_wild_sticks_and_shows_where_the_behaviour_puts_it_on_the_next_spin(StickyClasses stickyClass, (int, int)[] expected)
		{
			StartHandler(stickyClass);

			ReelResults landing = Spin();
			Assert.Equal(new[] { (1, 2) }, Wilds(landing));
			Assert.True(handler.HasStickyAt(1, 2));
			ReelResults next = Spin();

			Assert.Equal(expected, Wilds(next));
			Assert.All(expected, cell => Assert.True(handler.HasStickyVisualAt(cell.Item1, cell.Item2)));
			// The behaviour's count equals the number of sticky cells shown.
			Assert.Equal(expected.Length, handler.GetStickyBehaviour.StickyCount);
		}

		[Fact]
		public void A_theme_without_a_sticky_class_has_no_sticky_feature()
		{
			StartHandler(StickyClasses.NONE);

			// The result is built directly, with no spin, so only the handler's own checks are
			// exercised.
			ReelResults result = ResultsFactory.CreateResults(new[] { 3, 3, 4, 3, 3 }, ReelDataCenter.Instance.CurrentThemeData, ReelDataCenter.Instance.StatsData, ReelDataCenter.Instance.StatsData.reelData);
			Assert.False(handler.HasStickyFeature);
			Assert.False(handler.UpdateStickies(ref result));
			Assert.False(handler.HasStickyAt(1, 2));
		}

		[Fact]
		public void Destroying_the_handler_resets_the_stickies_and_stops_listening_for_new_spins()
		{
			// The behaviour is kept so it can be inspected after its handler has been destroyed.
			IStickyBehaviour behaviour = StartHandler(StickyClasses.STICKY_ROLLING).GetStickyBehaviour;
			Spin();

			UnityEngine.Object.Destroy(handler.gameObject);
			Assert.Null(ResultAdjustmentsHandler.Instance);
			// Destruction clears the instance, the sticky count and the visuals.
			Assert.Equal(0, behaviour.StickyCount);
			Assert.Empty(behaviour.GetStickyVisuals);
			behaviour.UpdateSticky(new[] { new[] { 0, 0, 0, 0, 1 }, new int[5], new int[5] });
			behaviour.StartSticky();
			EventBroadcaster.Instance.PostEvent(EventNames.ON_NEW_SPIN);

			// The sticky placed by hand is still at (0,4) after ON_NEW_SPIN is posted, so the
			// behaviour no longer reacts to new spins.
			Assert.True(behaviour.HasStickyAt(0, 4));
		}

		[Fact]
		public void Destroying_an_older_handler_leaves_the_newer_one_live()
		{
			ResultAdjustmentsHandler older = StartHandler(StickyClasses.STICKY_ROLLING);
			// A second handler is created while the first is still alive.
			ResultAdjustmentsHandler newer = scene.Add<ResultAdjustmentsHandler>("ResultAdjustments");
			newer.Initialize();

			UnityEngine.Object.Destroy(older.gameObject);

			// Destroying the older handler clears only its own feature and leaves the newer one as
			// Instance.
			Assert.Same(newer, ResultAdjustmentsHandler.Instance);
			Assert.True(newer.HasStickyFeature);
			Assert.False(older.HasStickyFeature);
		}

		[Fact]
		public void Saved_stickies_come_back_when_the_machine_is_opened_again()
		{
			StartHandler(StickyClasses.GENERIC);
			Spin();

			// A fresh handler with the same class restores the saved sticky, its visual and its
			// started state.
			StartHandler(StickyClasses.GENERIC);

			Assert.True(handler.HasStickyAt(1, 2));
			Assert.True(handler.HasStickyVisualAt(1, 2));
			Assert.True(handler.GetStickyBehaviour.DidStickyStart());
		}

		[Fact]
		public void No_new_landing_sticks_while_more_are_not_allowed()
		{
			// With AllowMoreSticky turned off, the wild from spin 1 neither sticks nor starts the
			// behaviour.
			StartHandler(StickyClasses.GENERIC).GetStickyBehaviour.AllowMoreSticky = false;

			ReelResults result = Spin();

			Assert.False(handler.HasStickyAt(1, 2));
			Assert.False(handler.GetStickyBehaviour.DidStickyStart());
		}
	}
}
