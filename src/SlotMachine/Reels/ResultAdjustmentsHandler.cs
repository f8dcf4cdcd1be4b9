/*
 * A scene component that publishes itself as the shared instance on Awake and, once initialized,
 * may hold one sticky behaviour chosen by the current theme. Every query, update and animation
 * call is passed on to that behaviour, or returns false or does nothing when the theme has none.
 * Initialize must run after the reel data center exists. OnDestroy resets the behaviour,
 * unsubscribes from new-spin events and clears the instance.
 */
using Velrivex.Events;
using SlotMachine;
using SlotMachine.Reels;
using UnityEngine;

namespace SlotMachine.Reels {
    public class ResultAdjustmentsHandler : MonoBehaviour {

        /// <summary>
        /// Set on Awake, so a later Awake replaces it; OnDestroy clears it only while it still
        /// points at this component.
        /// </summary>
        private static ResultAdjustmentsHandler instance;
        public static ResultAdjustmentsHandler Instance {
            get { return instance; }
        }

        /// <summary>
        /// Makes repeated Initialize calls do nothing until Dispose sets it back to false.
        /// </summary>
        private bool isInitialized = false;

        private IStickyBehaviour stickyBehaviour = null;

        private void Awake()
        {
            instance = this;
        }

        private void OnDestroy()
        {
            Dispose();
            if(instance == this)
            {
                instance = null;
            }
        }

        public void Initialize()
        {
            // Returning before the flag is set means a call made before the data center exists can
            // be retried later.
            if(isInitialized || ReelDataCenter.Instance == null)
            {
                return;
            }

            ThemeData currentTheme = ReelDataCenter.Instance.CurrentThemeData;

            if(currentTheme != null && currentTheme.stickyClass != StickyClasses.NONE)
            {
                stickyBehaviour = StickyFactory.CreateStickyBehaviour(currentTheme.stickyClass);
                stickyBehaviour.SetStickyParent(this.gameObject);
                stickyBehaviour.Initialize();
                // The new-spin subscription is added only when a behaviour is created, while
                // Dispose removes it in every case.
                EventBroadcaster.Instance.AddObserver(EventNames.ON_NEW_SPIN, OnNewSpin);
            }

            isInitialized = true;

        }

        private void Dispose()
        {
            isInitialized = false;

            if(stickyBehaviour != null)
            {
                // Reset runs before the reference is dropped, so state kept by the behaviour is
                // cleared first.
                stickyBehaviour.ResetSticky();
                stickyBehaviour = null;
            }

            EventBroadcaster.Instance.RemoveActionAtObserver(EventNames.ON_NEW_SPIN, OnNewSpin);
        }

        #region public methods

        public bool HasStickyFeature
        {
            get { return stickyBehaviour != null; }
        }

        /// <summary>
        /// Checks if there is sticky feature in result adjustments
        /// </summary>
        public bool HasStickyAt(int row, int reel)
        {
            if(stickyBehaviour == null) { return false; }
            return stickyBehaviour.HasStickyAt(row, reel);
        }

        public bool HasStickyVisualAt(int row, int reel)
        {
            if(stickyBehaviour == null) { return false; }
            return stickyBehaviour.HasStickyVisualAt(row, reel);
        }

        public IStickyBehaviour GetStickyBehaviour
        {
            get { return stickyBehaviour; }
        }

        private void OnNewSpin(Parameters p = null)
        {
            if(stickyBehaviour != null)
            {
                stickyBehaviour.OnNewSpin();
            }
        }

        /// <summary>
        /// Updates sticky items
        /// </summary>
        public bool UpdateStickies(ref ReelResults result)
        {
            // False tells the caller the result was left as it was; true means the behaviour may
            // have changed it through the ref.
            if (stickyBehaviour == null) { return false; }

            stickyBehaviour.UpdateSticky(ref result);

            return true;
        }

        public bool PlayAnimation(int row, int reel)
        {
            if(stickyBehaviour == null) { return false; }
            return stickyBehaviour.PlayAnimation(row, reel);
        }

        public void StopAnimation(int row, int reel)
        {
            if(stickyBehaviour == null) { return; }
            stickyBehaviour.StopAnimation(row, reel);
        }

        public void StopAnimations()
        {
            if (stickyBehaviour == null) { return; }
            stickyBehaviour.StopAnimation();
        }

        #endregion public methods

    }
}
