/*
 * Drives SlotMachineManager.Spin end to end: stops come from the bundled onboarding resource, or
 * from the remote JSON given to StartSwrve. The spin then takes the bet, pays the lines and moves
 * the machine state on. The constructor subscribes two observers that record ON_NEW_SPIN and
 * SHOW_GAMBLE_BUTTON in order of posting. The delegates are kept in fields because Dispose must
 * remove the very same instances before it disposes the scene. The assertions use a balance of
 * 1000000 and a bet of 100.
 */
using System;
using System.Collections.Generic;
using SlotMachine;
using SlotMachine.Reels;
using UnityEngine;
using Velrivex.Events;
using Xunit;

namespace Game.Tests
{
	public class SlotMachineManagerTests : IDisposable
	{
		private readonly Scene scene = new Scene();
		private readonly SlotMachineManager machine;
		private readonly List<string> posted = new List<string>();
		private readonly Action<Parameters> onNewSpin, onShowGamble;

		public SlotMachineManagerTests()
		{
			machine = scene.OpenMachine();
			onNewSpin = p => posted.Add(EventNames.ON_NEW_SPIN);
			onShowGamble = p => posted.Add("SHOW_GAMBLE_BUTTON");
			EventBroadcaster.Instance.AddObserver(EventNames.ON_NEW_SPIN, onNewSpin);
			EventBroadcaster.Instance.AddObserver("SHOW_GAMBLE_BUTTON", onShowGamble);
		}

		public void Dispose()
		{
			EventBroadcaster.Instance.RemoveActionAtObserver(EventNames.ON_NEW_SPIN, onNewSpin);
			EventBroadcaster.Instance.RemoveActionAtObserver("SHOW_GAMBLE_BUTTON", onShowGamble);
			scene.Dispose();
		}

		[Fact]
		public void The_first_spin_lands_the_onboarding_stops_takes_the_bet_and_pays_the_line()
		{
			// The first onboarding spin puts item 2 on row 1 of every reel.
			machine.Spin();

			ReelResults result = ReelResultHandler.Instance.GetLatestResult();
			Assert.Equal(new[] { 2, 2, 2, 2, 2 }, result.resultArray[1]);
			Assert.Equal(600, ReelResultHandler.Instance.GetLatestLinePayout());
			// The balance loses the 100 bet and gains the 600 line payout.
			Assert.Equal(1000000 - 100 + 600, SlotPlayerManager.Coins);
			// ON_NEW_SPIN is posted before the gamble button, and the button is shown only on a
			// win.
			Assert.Equal(new[] { EventNames.ON_NEW_SPIN, "SHOW_GAMBLE_BUTTON" }, posted);
			Assert.Equal(InGameState.DISPLAY_LINES, machine.CurrentState);
			Assert.NotNull(ReelHandler.Instance.GetReel(0).GetReelItemObject(9));
			// Win animators are named by item, row and reel; this one is item 2's on row 1 of reel
			// 0.
			Animator barAnimation = Array.Find(machine.GetComponentsInChildren<Animator>(), a => a.name == "Item 2 row 1 reel 0");
			Assert.Equal("Win", barAnimation.playedState);
		}

		[Fact]
		public void No_spin_without_focus_or_the_coins_for_the_bet()
		{
			// Taking focus away under the "popup" key blocks the spin, so no bet is taken.
			SlotEventUtils.SetMachineFocus(false, "popup");
			machine.Spin();
			Assert.Equal(1000000, SlotPlayerManager.Coins);

			SlotEventUtils.SetMachineFocus(true, "popup");
			// Adds 99 - 1000000 to bring the balance down to 99, one below the bet, so the next
			// spin is refused as well.
			SlotPlayerManager.Instance.AddCoins(99 - 1000000, false);
			machine.Spin();

			Assert.Equal(99, SlotPlayerManager.Coins);
			Assert.Equal(InGameState.IDLE, machine.CurrentState);
			Assert.Empty(posted);
		}

		[Fact]
		public void A_losing_spin_ends_idle_without_the_gamble_button()
		{
			// The remote spin 1 stops are the window that ReelResultsTests shows without a
			// triggered feature; here it pays nothing.
			scene.StartSwrve("{ \"onboarding_machine_53\": { \"output_spin_1\": \"0,31,10,5,20\" } }");

			machine.Spin();

			Assert.Equal(1000000 - 100, SlotPlayerManager.Coins);
			Assert.Equal(InGameState.IDLE, machine.CurrentState);
			Assert.Equal(new[] { EventNames.ON_NEW_SPIN }, posted);
		}

		[Fact]
		public void A_sticky_wild_on_a_paying_line_plays_its_win_over_its_cell_until_the_next_spin()
		{
			// The handler is recreated after setting the sticky class, so it is built with
			// GENERIC.
			ReelDataCenter.Instance.CurrentThemeData.stickyClass = StickyClasses.GENERIC;
			UnityEngine.Object.Destroy(ResultAdjustmentsHandler.Instance.gameObject);
			scene.Add<ResultAdjustmentsHandler>("ResultAdjustments").Initialize();
			// Spin 1 lands a wild at row 1, reel 2, which is keyed "1,2" among the sticky visuals.
			scene.StartSwrve("{ \"onboarding_machine_53\": { \"output_spin_1\": \"3,3,4,3,3\", \"output_spin_2\": \"10,10,10,10,10\" } }");

			machine.Spin();
			GameObject sticky = ResultAdjustmentsHandler.Instance.GetStickyBehaviour.GetStickyVisuals["1,2"];
			GameObject cell = ReelHandler.Instance.GetReel(2).GetItemObject(ReelResultHandler.Instance.GetLatestResult().resultReelItemArray[1][2]);
			Assert.Equal(cell.transform.position, sticky.transform.position);
			Assert.Equal(GenericStickyBehaviour.ANIM_WIN, sticky.GetComponent<Animator>().playedState);

			machine.Spin();
			// Spin 2 still shows item 0 on reel 2 of row 1, and the sticky's animator returns to
			// idle.
			Assert.Equal(new[] { 6, 3, 0, 4, 4 }, ReelResultHandler.Instance.GetLatestResult().resultArray[1]);
			Assert.Equal(GenericStickyBehaviour.ANIM_IDLE, sticky.GetComponent<Animator>().playedState);
		}
	}
}
