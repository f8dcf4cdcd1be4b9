/*
 * Drives the double win feature as a player would: spins, clicks on the gamble button and views,
 * and the UI root's back button, then checks coins, gems, views and the button's timer. Picks are
 * steered by seeding UnityEngine.Random so a test knows the next card's suit. PlayerPrefs values
 * set before the scene opens stand for stored gems and purchase times.
 */
using System;
using System.Linq;
using SlotMachine;
using SlotMachine.DoubleWin;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	public class DoubleWinTests : IDisposable
	{
		/// <summary>
		/// The stored second chance purchase time, which the button counts an hour down from.
		/// </summary>
		private const string TIME_KEY = "doublewin_secondchance_time";
		private readonly Scene scene = new Scene();

		public void Dispose()
		{
			scene.Dispose();
		}

		private void Frames()
		{
			// Enough Update calls for the button's move between showPos and hiddenPos to finish
			// before positions are checked.
			for (int i = 0; i < TweenMover.FRAMES; i++)
			{
				scene.button.Update();
			}
		}

		private static GameObject Child(Component parent, string name)
		{
			// true includes inactive objects, which matters since popups load inactive; a missing
			// name leaves Array.Find with null, and the test fails on gameObject.
			return Array.Find(parent.GetComponentsInChildren<Transform>(true), t => t.name == name).gameObject;
		}

		/// <summary>
		/// A winning spin (600 coins), then a click on the gamble button.
		/// </summary>
		private void OpenGamble()
		{
			scene.OpenDoubleWin();
			SlotMachineManager.Instance.Spin();
			scene.button.OnClick();
		}

		/// <summary>
		/// The suit that the next draw gives, without drawing it.
		/// </summary>
		private static CardSuits NextSuit()
		{
			// Resetting seed 11 after the draw makes a later Range(0, 4) made the same way repeat
			// it; the int Range gives 0 to 3.
			UnityEngine.Random.InitState(11);
			CardSuits suit = (CardSuits)UnityEngine.Random.Range(0, 4);
			UnityEngine.Random.InitState(11);
			return suit;
		}

		private static CardColor Other(CardColor color)
		{
			return color == CardColor.BLACK ? CardColor.RED : CardColor.BLACK;
		}

		[Fact]
		public void The_button_shows_on_a_win_hides_on_a_new_spin_and_opens_the_gamble()
		{
			scene.OpenDoubleWin();
			// Going by the assertions below, spins 1 and 3 land the same stops and win, and spin 2
			// doesn't.
			scene.StartSwrve("{ \"onboarding_machine_53\": { \"output_spin_1\": \"9,11,19,4,3\", \"output_spin_2\": \"0,31,10,5,20\", \"output_spin_3\": \"9,11,19,4,3\" } }");
			SlotMachineManager machine = SlotMachineManager.Instance;

			machine.Spin();
			Frames();
			Assert.Equal(new Vector3(0f, 100f, 0f), scene.button.transform.localPosition);
			machine.Spin();
			Frames();
			Assert.Equal(new Vector3(0f, -100f, 0f), scene.button.transform.localPosition);
			Assert.False(Child(scene.root.GetComponent<Transform>(), "ButtonAnimation").activeSelf);

			machine.Spin();
			Frames();
			scene.button.OnClick();

			Assert.Equal(InGameState.GAMBLE_STATE, machine.CurrentState);
			Assert.False(machine.HasFocus);
			Assert.True(scene.popup.gameObject.activeSelf);
			Assert.Equal(new[] { true, false, false, false }, new[] { scene.game.IsActive(), scene.info.IsActive(), scene.store.IsActive(), scene.confirmation.IsActive() });
		}

		[Theory]
		[InlineData(false, 2, "doubleup")]
		[InlineData(true, 4, "quadup")]
		public void A_winning_pick_credits_the_stake_times_its_multiplier_and_shows_its_card(bool suit, int multiplier, string sprite)
		{
			OpenGamble();
			long coins = SlotPlayerManager.Coins;

			CardSuits next = NextSuit();
			if (suit)
				scene.game.PickSuit(next);
			else
				scene.game.PickColor(DoubleWinGameElement.ColorOf(next));

			// A colour pick takes the 600 stake and pays 1200, net +600; a suit pick pays 2400,
			// net +1800.
			Assert.Equal(coins - 600 + 600 * multiplier, SlotPlayerManager.Coins);
			Assert.Equal(sprite, Child(scene.popup, "WinCard").GetComponent<Image>().sprite.name);
			Assert.EndsWith("of " + next, Child(scene.popup, "Card").GetComponent<Text>().text);
			Assert.True(scene.game.IsActive());
		}

		[Fact]
		public void A_losing_pick_takes_the_stake_and_opens_the_second_chance_store()
		{
			OpenGamble();
			long coins = SlotPlayerManager.Coins;

			scene.game.PickColor(Other(DoubleWinGameElement.ColorOf(NextSuit())));
			// This pick comes after the loss and changes nothing: coins show only the one stake
			// gone.
			scene.game.PickColor(CardColor.RED);

			Assert.Equal(coins - 600, SlotPlayerManager.Coins);
			Assert.True(scene.store.IsActive());
			Assert.False(scene.game.IsActive());
			Assert.Equal("50", Child(scene.popup, "Gems1").GetComponent<Text>().text);
		}

		[Fact]
		public void A_second_chance_bought_with_gems_refunds_the_stake_and_allows_one_more_pick_after_the_sneak_peek()
		{
			PlayerPrefs.SetString("player_gems", "100");
			OpenGamble();
			long coins = SlotPlayerManager.Coins;
			scene.game.PickColor(Other(DoubleWinGameElement.ColorOf(NextSuit())));

			// With 100 gems, paying 50 leaves 50, refunds the lost 600 and opens the sneak peek.
			scene.store.OnButton1Clicked();
			Assert.Equal(50, new Velrivex.Synchronization.SavePointV2PlayerData().GetGems());
			Assert.Equal(coins, SlotPlayerManager.Coins);
			Assert.True(scene.popup.IsPurchased);
			Assert.True(scene.sneakPeek.gameObject.activeSelf);
			Assert.Equal("Sneak peek! See the colour of the next card before you pick.", Child(scene.uiRoot, "Description").GetComponent<LocalizedText>().text);

			scene.uiRoot.OnBackButton();
			Assert.False(scene.sneakPeek.gameObject.activeSelf);
			// Once the peek closes, the SneakPeek text holds a CardColor name, and picking it ends
			// 600 above the coins held before the lost pick.
			CardColor peeked = (CardColor)Enum.Parse(typeof(CardColor), Child(scene.popup, "SneakPeek").GetComponent<Text>().text);
			scene.game.PickColor(peeked);

			Assert.Equal(coins + 600, SlotPlayerManager.Coins);
		}

		[Fact]
		public void Too_few_gems_open_the_gem_popup_whose_close_clears_the_choice()
		{
			OpenGamble();
			scene.game.PickColor(Other(DoubleWinGameElement.ColorOf(NextSuit())));

			// No gems are stored, so the 50 gem price opens the gem popup; buttonClicked is 1
			// while it is open and -1 after its close.
			scene.store.OnButton1Clicked();
			Assert.True(scene.gemPurchase.gameObject.activeSelf);
			Assert.Equal(new[] { "Buy a second chance!", "Second Chance", "50" }, new[] { "Header", "Item", "Price" }.Select(n => Child(scene.uiRoot, n).GetComponent<Text>().text));
			Assert.Equal(1, scene.store.buttonClicked);

			scene.gemPurchase.OnCloseClicked();

			Assert.False(scene.gemPurchase.gameObject.activeSelf);
			Assert.Equal(-1, scene.store.buttonClicked);
			Assert.Equal(0, new Velrivex.Synchronization.SavePointV2PlayerData().GetGems());
		}

		[Fact]
		public void Back_from_a_sub_view_returns_to_the_game_and_from_the_game_closes_the_popup()
		{
			OpenGamble();
			foreach (UIDoubleWinElement view in new[] { scene.info, scene.store, scene.confirmation })
			{
				scene.game.Hide();
				view.Show();
				scene.uiRoot.OnBackButton();
				Assert.False(view.IsActive());
				Assert.True(scene.game.IsActive());
			}
			scene.popup.OnInfoClicked();
			// Close from the info view returns to the game view; only back from the game closes
			// the popup and gives focus back to the machine.
			scene.popup.OnCloseClicked();
			Assert.True(scene.game.IsActive());

			scene.uiRoot.OnBackButton();

			Assert.False(scene.popup.gameObject.activeSelf);
			Assert.Equal(InGameState.IDLE, SlotMachineManager.Instance.CurrentState);
			Assert.True(SlotMachineManager.Instance.HasFocus);
		}

		[Theory]
		[InlineData(25, true, "^3[45]:\\d\\d$")]
		[InlineData(61, false, "^$")]
		public void The_button_counts_down_the_hour_from_the_stored_purchase_time(int minutesAgo, bool counting, string timer)
		{
			// 25 minutes ago leaves 35 minutes, shown as 35:00 or 34:xx as seconds pass; at 61
			// minutes the hour is over, so the timer hides, its text empties and the key is
			// cleared.
			PlayerPrefs.SetString(TIME_KEY, DateTime.Now.AddMinutes(-minutesAgo).ToString());
			scene.OpenDoubleWin();

			SlotMachineManager.Instance.Spin();

			Assert.Equal(counting, Child(scene.root.GetComponent<Transform>(), "Timer").activeSelf);
			Assert.Matches(timer, Child(scene.root.GetComponent<Transform>(), "TimerText").GetComponent<Text>().text);
			Assert.Equal(counting, PlayerPrefs.GetString(TIME_KEY, string.Empty) != string.Empty);
		}

		[Fact]
		public void A_timed_second_chance_starts_the_buttons_countdown()
		{
			PlayerPrefs.SetString("player_gems", "300");
			OpenGamble();
			scene.game.PickColor(Other(DoubleWinGameElement.ColorOf(NextSuit())));

			// 300 gems less the second option's cost leaves 50, so that option costs 250, and the
			// countdown starts at the full hour.
			scene.store.OnButton2Clicked();

			Assert.Equal(50, new Velrivex.Synchronization.SavePointV2PlayerData().GetGems());
			Assert.False(PrefScheduler.IsPassSchedule(TIME_KEY));
			Assert.Matches("^(59:5\\d|60:00)$", Child(scene.root.GetComponent<Transform>(), "TimerText").GetComponent<Text>().text);
		}
	}
}
