/*
 * Shows a slide-in button that offers to gamble the last win, with a countdown while a second
 * chance is available. The TweenMover base moves it between showPos and hiddenPos. It appears on
 * SHOW_GAMBLE_BUTTON unless auto-spin is on, and hides on each new spin or when tapped. A tap in
 * the IDLE or DISPLAY_LINES state posts SHOW_GAMBLE_WINNINGS. Second-chance state comes from a
 * PrefScheduler schedule under TIME_KEY; once that schedule has passed, it comes from a timestamp
 * stored in PlayerPrefs under the same key, valid for one hour. Update refreshes the timer each
 * frame while the button is shown and a second chance is held.
 */
using UnityEngine;
using UnityEngine.UI;
using Velrivex.Events;
using System;

namespace SlotMachine.DoubleWin
{
    public class GambleWinningButton : TweenMover
    {
        #region Constants
        private const string TIME_KEY = "doublewin_secondchance_time";
        #endregion

        #region Private properties
        [SerializeField] private Vector3 showPos;
        [SerializeField] private Vector3 hiddenPos;
        [SerializeField] private GameObject timerObject;
        [SerializeField] private Text timerText;
        [SerializeField] private GameObject btnAnim;
        #endregion

        #region Variables
        private bool shown;
        private bool hasSecondChance;
        private DateTime second_chance_time;
        #endregion

        #region Override functions

        private void Awake()
        {
            shown = false;

            // Registered here and removed by event name in OnDestroy.
            EventBroadcaster.Instance.AddObserver( EventNames.ON_NEW_SPIN, Hide );
            EventBroadcaster.Instance.AddObserver( "SHOW_GAMBLE_BUTTON", Show );
            EventBroadcaster.Instance.AddObserver( "SECOND_CHANCE_PURCHASED", SecondChancePurchased );

            timerObject.SetActive(false);

            string timeStr = PlayerPrefs.GetString(TIME_KEY, string.Empty);
            // The default is 24 hours ago, well outside the one-hour window, so without a stored
            // time the timestamp branch reports no second chance.
            second_chance_time = DateTime.Now - new TimeSpan(24, 0, 0);

            bool updatesc = true;
            // A stored, parseable time lets UpdateSecondChance decide. Otherwise hasSecondChance
            // depends only on whether the schedule is still running.
            if (!string.IsNullOrEmpty(timeStr) && DateTime.TryParse(timeStr, out second_chance_time) )
            {
                updatesc = false;
                UpdateSecondChance();
            }
            
            if ( updatesc )
            {
                hasSecondChance = !PrefScheduler.IsPassSchedule(TIME_KEY);
                if (hasSecondChance)
                {
                    UpdateSecondChance();
                }
            }
        }

        private void OnDestroy()
        {
            EventBroadcaster.Instance.RemoveObserver( EventNames.ON_NEW_SPIN );
            EventBroadcaster.Instance.RemoveObserver( "SHOW_GAMBLE_BUTTON" );
            EventBroadcaster.Instance.RemoveObserver( "SECOND_CHANCE_PURCHASED" );
        }

        public override void Update()
        {
            base.Update();

            if( shown && hasSecondChance )
            {
                UpdateSecondChance();
            }
        }
        #endregion

        #region Events

        public void OnClick()
        {
            if( shown )
            {
                // Taps in any other machine state are ignored, and the button stays shown.
                if( SlotMachineManager.Instance.CurrentState == InGameState.IDLE || SlotMachineManager.Instance.CurrentState == InGameState.DISPLAY_LINES )
                {
                    EventBroadcaster.Instance.PostEvent( "SHOW_GAMBLE_WINNINGS" );
                    Hide();
                }
            }
        }
        #endregion

        #region Tween transition

        public void Show( Parameters param = null )
        {
            if( SlotMachineManager.Instance.AutoSpinMode )
                return;

            if( !shown )
            {
                StartMoving( showPos );
                // Clearing the callback stops a pending Deactivate from an earlier hide from
                // turning off the animation after the button slides back in.
                onTweenFinished = null;
            }

            // shown is set even when the button is already visible, so a repeated Show still
            // re-enables the animation and timer.
            shown = true;
            if ( btnAnim != null )
                btnAnim.SetActive( true );

            timerObject.SetActive(hasSecondChance);
        }

        public void Hide( Parameters param = null )
        {
            if( shown )
            {
                StartMoving( hiddenPos );
                // btnAnim is turned off only after the slide-out finishes.
                onTweenFinished = Deactivate;
            }

            shown = false;
        }

        private void Deactivate()
        {
            btnAnim.SetActive(false);
        }
        #endregion

        #region Second chance

        public void SecondChancePurchased( Parameters param = null )
        {
            UpdateSecondChance();
        }

        /// <summary>
        /// While the schedule runs, the text comes from the scheduler. Afterwards a one-hour window
        /// is counted from second_chance_time. Example: stored 10:00, now 10:35 gives 35 minutes,
        /// under 60, so the timer is 11:00 minus 10:35, which is 25:00. From 11:00 onward the
        /// stored string is cleared.
        /// </summary>
        private void UpdateSecondChance()
        {
            string progress = string.Empty;
            if ( !PrefScheduler.IsPassSchedule( TIME_KEY ) )
            {
                hasSecondChance = true;
                progress = PrefScheduler.GetScheduleProgress(TIME_KEY, TimeHelper.TimeShortcutType.V1);
            }
            else
            {
                TimeSpan timeSpan = DateTime.Now - second_chance_time;
                hasSecondChance = timeSpan.TotalMinutes < 60;
                
                if( timerText != null )
                {
                    if( hasSecondChance )
                    {
                        TimeSpan timer = second_chance_time + new TimeSpan(1, 0, 0) - DateTime.Now;
                        // Minutes are unpadded and seconds two-digit; 9 minutes 5 seconds shows as
                        // "9:05".
                        progress = string.Format("{0}:{1}", timer.Minutes, timer.Seconds.ToString("00"));
                    }
                    else
                    {
                        PlayerPrefs.SetString( TIME_KEY, string.Empty);
                    }
                }
            }

            if(hasSecondChance)
            {
                timerText.text = progress;
            }
            else
            {
                // Once hidden here, the timer object reappears only through Show.
                timerObject.SetActive(false);
            }
        }
        #endregion
    }
}
