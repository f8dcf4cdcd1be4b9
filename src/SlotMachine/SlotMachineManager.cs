using System.Collections.Generic;
using SlotMachine.DoubleWin;
using SlotMachine.Effects;
using SlotMachine.Math;
using SlotMachine.Reels;
using UnityEngine;
using Velrivex.Events;

namespace SlotMachine
{
	/// <summary>
	/// Runs the open machine: its state, its focus and the player's spin, from the bet to the
	/// payout.
	/// </summary>
	public class SlotMachineManager : MonoBehaviour
	{
		private static SlotMachineManager instance;
		public static SlotMachineManager Instance
		{
			get { return instance; }
		}

		[SerializeField] private ReelBgGroup reelBgGroup;
		[SerializeField] private GameObject winAnimation;

		private readonly HashSet<string> focusOwners = new HashSet<string>();
		private ReelAnimationGroup animations;

		public InGameState CurrentState { get; private set; }
		public bool AutoSpinMode { get; set; }

		/// <summary>
		/// The machine has focus while no owner holds it.
		/// </summary>
		public bool HasFocus
		{
			get { return focusOwners.Count == 0; }
		}

		private void Awake()
		{
			instance = this;
			CurrentState = InGameState.LOADING;
			EventBroadcaster.Instance.AddObserver("SHOW_GAMBLE_WINNINGS", ShowGamble);
			EventBroadcaster.Instance.AddObserver("GAMBLE_WINNINGS_HIDDEN", OnGambleHidden);
		}

		private void OnDestroy()
		{
			EventBroadcaster.Instance.RemoveActionAtObserver("SHOW_GAMBLE_WINNINGS", ShowGamble);
			EventBroadcaster.Instance.RemoveActionAtObserver("GAMBLE_WINNINGS_HIDDEN", OnGambleHidden);
			if (instance == this)
			{
				instance = null;
			}
		}

		private void ShowGamble(Parameters param)
		{
			CurrentState = InGameState.GAMBLE_STATE;
			UIRootManager.GetInstance().Show(DoubleWinPopup.NAME);
		}

		private void OnGambleHidden(Parameters param)
		{
			CurrentState = InGameState.IDLE;
		}

		public void SetFocus(bool focus, string owner)
		{
			if (focus)
				focusOwners.Remove(owner);
			else
				focusOwners.Add(owner);
		}

		/// <summary>
		/// Loads the machine's theme, builds its reels and its win animations, and sets up its
		/// stickies.
		/// </summary>
		public void OpenMachine(Machine machine)
		{
			ReelDataCenter.Instance.LoadTheme(machine);
			ReelHandler.Instance.BuildReels(ReelDataCenter.Instance.StatsData.reelData.Length);
			ResultAdjustmentsHandler.Instance.Initialize();
			GameObject animationsParent = new GameObject("WinAnimations");
			animationsParent.transform.SetParent(transform);
			animations = new ReelAnimationGroup(ReelItemType.NORMAL, winAnimation, animationsParent);
			CurrentState = InGameState.IDLE;
		}

		private string SpinCountKey
		{
			get { return "spin_count_" + ReelDataCenter.Instance.CurrentThemeData.machine; }
		}

		/// <summary>
		/// The player's spin: while the machine is idle or showing lines, has focus and the
		/// player can pay the bet.
		/// </summary>
		public void Spin()
		{
			ThemeData theme = ReelDataCenter.Instance.CurrentThemeData;
			if ((CurrentState != InGameState.IDLE && CurrentState != InGameState.DISPLAY_LINES) || !HasFocus)
			{
				return;
			}
			long bet = BetsManager.Instance.CurrentBet * theme.maxLines;
			if (SlotPlayerManager.Coins < bet)
			{
				return;
			}

			CurrentState = InGameState.SPINNING;
			SlotPlayerManager.Instance.AddCoins(-bet, true);
			EventBroadcaster.Instance.PostEvent(EventNames.ON_NEW_SPIN);
			animations.StopAnimations();
			reelBgGroup.ResetBackgrounds();
			ReelHandler.Instance.SpinReels();

			ReelStatsData stats = ReelDataCenter.Instance.StatsData;
			ReelResults result = ResultsFactory.CreateResults(GetStops().ToArray(), theme, stats, stats.reelData);
			ResultAdjustmentsHandler.Instance.UpdateStickies(ref result);
			result = ResultsFactory.AnalyzeResults(result, theme, stats, new ReelStatsLineAnalysisData(stats), null);
			if (ResultAdjustmentsHandler.Instance.GetStickyBehaviour != null)
			{
				ResultAdjustmentsHandler.Instance.GetStickyBehaviour.PostStickyProcess(result);
			}
			ReelResultHandler.Instance.RecordResult(result);

			ReelHandler.Instance.StopReels(result);
			HighlightBackgrounds(result, stats);
			animations.PlayLines(result);

			SlotPlayerManager.Instance.AddCoins(result.linePayout, true);
			if (result.linePayout > 0)
			{
				EventBroadcaster.Instance.PostEvent("SHOW_GAMBLE_BUTTON");
				CurrentState = InGameState.DISPLAY_LINES;
			}
			else
			{
				CurrentState = InGameState.IDLE;
			}
		}

		/// <summary>
		/// A random stop per reel, which the onboarding outputs replace for the machine's first
		/// spins.
		/// </summary>
		private List<int> GetStops()
		{
			List<int> stops = new List<int>();
			foreach (ReelStatsData.ReelData reel in ReelDataCenter.Instance.StatsData.reelData)
			{
				stops.Add(Random.Range(0, reel.reelItemIndex.Length));
			}

			int spinCount = PlayerPrefs.GetInt(SpinCountKey, 0) + 1;
			PlayerPrefs.SetInt(SpinCountKey, spinCount);
			SwrveOnboardingOutputs onboarding = new SwrveOnboardingOutputs((int)ReelDataCenter.Instance.CurrentThemeData.machine);
			return SwrveService.IsRegistered() ? onboarding.GetOutputFromRemote(stops, spinCount) : onboarding.GetOutputFromLocal(stops, spinCount);
		}

		/// <summary>
		/// Each reel's background glows for a bonus, scatter, wild, joker or jackpot that it shows,
		/// in that order.
		/// </summary>
		private void HighlightBackgrounds(ReelResults result, ReelStatsData stats)
		{
			ReelItemType[] glows = { ReelItemType.BONUS, ReelItemType.SCATTER, ReelItemType.WILD, ReelItemType.JOKER, ReelItemType.JACKPOT };
			for (int reel = 0; reel < result.ReelCount; reel++)
			{
				foreach (ReelItemType glow in glows)
				{
					bool shown = false;
					foreach (int[] row in result.resultArray)
					{
						ReelItemType type = stats.IsWildItem(row[reel]) ? ReelItemType.WILD : stats.GetItemType(row[reel]);
						shown |= type == glow;
					}
					if (shown)
					{
						// Background ids start at 1.
						reelBgGroup.HighlightBG(reel + 1, glow);
						break;
					}
				}
			}
		}
	}
}
