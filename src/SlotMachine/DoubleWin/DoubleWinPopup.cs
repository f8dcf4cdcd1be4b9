/*
 * Runs the double-win gamble as a popup that switches between four child elements: the game view,
 * an info page, a second-chance store and a purchase confirmation. Show takes focus away from the
 * slot machine and calls Setup. Setup works out the win being gambled from the latest reel result
 * and stores it, with the current coin balance and token count, in one DoubleWinGameplayData that
 * all four elements share. It then leaves only the game view visible. Child elements report
 * closing by sending a message to their parent object, which lands in the On...Close handlers;
 * these either return to the game view or close the popup. When the popup finishes hiding, machine
 * focus is restored and the coin display is refreshed, with a coin effect when the multiplier
 * ended above 1.
 */
using UnityEngine;
using UnityEngine.UI;
using Velrivex.Events;
using SlotMachine.Reels;

namespace SlotMachine.DoubleWin
{
    public class DoubleWinPopup : PopupBase
    {
        /// <summary>
        /// Returned by GetUIKey; SecondChanceSneakPeekUIPopup uses it to fetch this popup from
        /// UIRootManager.GetPopup.
        /// </summary>
        public const string NAME = "POPUP_DOUBLEWIN";

        /// <summary>
        /// deDoubleWin is the base view; each of the other three elements is an overlay that
        /// returns to it when closed.
        /// </summary>
        [SerializeField] private UIDoubleWinElement deDoubleWin;
        [SerializeField] private UIDoubleWinElement deInfo;
        [SerializeField] private UIDoubleWinElement deSecondChanceStore;
        [SerializeField] private UIDoubleWinElement dePurchaseConfirmation;
        [SerializeField] private GameObject doubleWinFx;
        [SerializeField] private GameObject quadWinFx;
        [SerializeField] private Sprite[] winSprites;
        [SerializeField] private Image winImage;
        [SerializeField] private GameObject winFx;

        [SerializeField] private GameObject closeButton;

        /// <summary>
        /// Rebuilt on every Setup and handed by reference to all four elements; OnHideComplete
        /// reads its multiplier, so Show must have run before the popup hides.
        /// </summary>
        private DoubleWinGameplayData gameplayData = null;

        public DoubleWinPopup() { }

        public override string GetUIKey()
        {
            return NAME;
        }

        #region override functions

        public override void Show(object data)
        {
            // Focus is released under this type's name, and OnHideComplete restores it with the
            // same key.
            SlotEventUtils.SetMachineFocus( false, this.GetType( ).ToString() );
            
            // Setup runs before base.Show so the elements are configured, and only the game view
            // is active, by the time the popup appears.
            Setup();
            base.Show(data);
        }

        public override void OnHideComplete()
        {
            base.OnHideComplete();
            SlotEventUtils.PostBroadCast( "GAMBLE_WINNINGS_HIDDEN" );

            long coins = SlotPlayerManager.Coins;
            Debug.Log( SlotUtils.BlueString( "OnHideComplete: gameplayData.multiplier " + gameplayData.multiplier + ", coins " + coins ) );
            SlotEventUtils.SetMachineFocus( true, this.GetType( ).ToString() );

            // A multiplier above 1 refreshes the balance with UpdatePlayerCoinsUI(2f) and plays
            // the coins-won effect; any other value refreshes it with 0 and plays no effect.
            if ( gameplayData.multiplier > 1 )
            {
                SlotEventUtils.UpdatePlayerCoinsUI( 2f );
                SlotEventUtils.ShowCoinsWonVFX( VFXCoins.Modes.NORMAL );
            }
            else
            {
                SlotEventUtils.UpdatePlayerCoinsUI( 0 );
            }
        }

        public override void BackButtonPressed()
        {
            // The back key acts only when no UI transition is running and this popup is on top:
            // either it is the top system layer, or there is no system layer and it is the top
            // popup.
            bool is_idle = !UIRootManager.GetInstance().HasActiveTransition;
            bool is_systemtop = UIRootManager.GetInstance().SystemTop == transform;
            bool is_noSystem = UIRootManager.GetInstance().SystemTop == null;
            bool is_popupTop = UIRootManager.GetInstance().PopupTop == transform;

            if (is_idle && (is_systemtop || (is_noSystem && is_popupTop)))
            {
                // Overlays are checked in this order. The first active one is hidden and the game
                // view is shown again; if none is active, the back key closes the whole popup.
                if( deSecondChanceStore.IsActive() )
                {
                    deSecondChanceStore.Hide( );
                    deDoubleWin.Show( );
                }
                else if( dePurchaseConfirmation.IsActive() )
                {
                    dePurchaseConfirmation.Hide( );
                    deDoubleWin.Show( );
                }
                else if( deInfo.IsActive() )
                {
                    deInfo.Hide();
                    deDoubleWin.Show( );
                }
                else
                {
                    OnCloseButtonTapped();
                }
            }
        }

        #endregion

        #region Setup

        public void Setup()
        {
            // prevWin starts as the last line payout. For free spins, re-spins and gift spins it
            // is replaced by the matching bonus result's win, but only once. SetUsedForDoubleWin
            // marks that result, so a later Setup falls back to the line payout.
            ReelResults latestResult = ReelResultHandler.Instance.GetLatestResult( );
            long prevWin = ReelResultHandler.Instance.GetLatestLinePayout( );
            
            if( latestResult != null )
            {
                if( latestResult.spinType == SpinType.FREE_SPIN || latestResult.spinType == SpinType.RE_SPIN )
                {
                    FreeSpinResults latestFreeSpinResult = ReelResultHandler.Instance.GetLatestFreeSpinResult();
                    if( latestFreeSpinResult != null && !latestFreeSpinResult.HasBeenUsedInDoubleWin( ) )
                    {
                        // A displayedCoinWins of zero or less falls back to the total. Example:
                        // displayedCoinWins 0 and GetTotalWins 12000 give prevWin 12000;
                        // displayedCoinWins 9000 gives 9000.
                        prevWin = latestFreeSpinResult.displayedCoinWins <= 0 ? latestFreeSpinResult.GetTotalWins( ) : latestFreeSpinResult.displayedCoinWins;
                        latestFreeSpinResult.SetUsedForDoubleWin( );
                    }
                }
                else if( latestResult.spinType == SpinType.GIFT_SPIN )
                {
                    FreeSpinResults latestGiftSpinResult = ReelResultHandler.Instance.GetLatestGiftSpinResult();
                    if( latestGiftSpinResult != null && !latestGiftSpinResult.HasBeenUsedInDoubleWin( ) )
                    {
                        prevWin = latestGiftSpinResult.displayedCoinWins <= 0 ? latestGiftSpinResult.GetTotalWins( ) : latestGiftSpinResult.displayedCoinWins;
                        latestGiftSpinResult.SetUsedForDoubleWin( );
                    }
                }
            }
                        
            long currentCoins = SlotPlayerManager.Coins;
            Debug.Log( SlotUtils.BlueString( "DOuble win prev win: " + prevWin + ", currentCoins " + currentCoins ) );

            // originalCoinValue is the balance at setup time; SecondChanceView later compares the
            // live balance against it to decide whether to refund the bet.
            gameplayData = 
                new DoubleWinGameplayData()
                {
                    originalCoinValue = currentCoins,
                    previousWinnings = prevWin,
                    secondChanceTokens = DoubleWinGameplayData.GetSecondChanceTokens(),
                };
            
            deDoubleWin.Setup( gameplayData );
            deInfo.Setup( gameplayData );
            deSecondChanceStore.Setup( gameplayData );
            dePurchaseConfirmation.Setup( gameplayData );
			
			// Every Setup, and so every Show, starts on the game view with all overlays hidden.
			deDoubleWin.Show();
            deInfo.Hide();
            deSecondChanceStore.Hide();
            dePurchaseConfirmation.Hide();
        }

        /// <summary>
        /// Set only by OnPurchaseSuccess, which SecondChanceView calls; nothing in this class
        /// clears it.
        /// </summary>
        public bool IsPurchased { get; private set; }

        public void OnPurchaseSuccess()
        {
            IsPurchased = true;
        }
        #endregion

        #region Events

        public void OnInfoClicked()
        {
            deDoubleWin.Hide();
            deInfo.Show();
        }

        public void SetupSecondChanceSneakPeek()
        {
            // The sneak peek is passed to a DoubleWinGameElement on the same object as
            // deDoubleWin; if that component is missing, nothing happens.
            DoubleWinGameElement dw = deDoubleWin.gameObject.GetComponent<DoubleWinGameElement>();
            if ( dw != null )
            {
                dw.SetupSecondChanceSneakPeek();
            }
        }

        /// <summary>
        /// Sends the close to the first active element, checked in the order game, info, store,
        /// confirmation. Each element then reports back through its onClose message.
        /// </summary>
        public void OnCloseClicked( bool escapeClicked = false )
        {
            if( deDoubleWin.IsActive() )
            {
                deDoubleWin.OnCloseClicked();
            }
            else if( deInfo.IsActive() )
            {
                deInfo.OnCloseClicked();
            }
            else if( deSecondChanceStore.IsActive() )
            {
                deSecondChanceStore.OnCloseClicked();
            }
            else if( dePurchaseConfirmation.IsActive() )
            {
                dePurchaseConfirmation.OnCloseClicked();
            }
        }

        /// <summary>
        /// The game view is reset before the popup closes, so the next open does not start from its
        /// old state.
        /// </summary>
        private void CloseMainPopup()
        {
            deDoubleWin.Reset();
            OnCloseButtonTapped();
        }

        #endregion

        #region message receiving
        /// <summary>
        /// These handlers are reached through SendMessage by name, so their names must match the
        /// onClose strings set on the elements. A mismatch is silently ignored.
        /// </summary>
        public void OnDoubleWinClose(UIDoubleWinElement element)
        {
            Debug.Log( "OnDoubleWinClose" );
            CloseMainPopup();
        }

        public void OnInfoClose(UIDoubleWinElement element)
        {
            Debug.Log( "OnInfoClose" );
            element.Hide();
            deDoubleWin.Show();
        }

        public void OnSecondChanceStoreClose(UIDoubleWinElement element)
        {
            Debug.Log( "OnSecondChanceStoreClose" );
            element.Hide();
            deDoubleWin.Show();
        }

        public void OnPurchaseConfirmationClose(UIDoubleWinElement element)
        {
            #region Hide the element closing and show the previous element
            Debug.Log( "OnPurchaseConfirmationClose" );
            element.Hide();
            deDoubleWin.Show();
            #endregion

        }
        #endregion

        #region fx methods

        public void ShowDoubleWin()
        {
            ShowWinFx( true );
        }

        public void ShowQuadWin()
        {
            ShowWinFx( false );
        }

        /// <summary>
        /// Returns early when winFx is not assigned. Both the double and quad paths play the same
        /// animation on doubleWinFx; they differ only in the sprite.
        /// </summary>
        public void ShowWinFx( bool doubleWin )
        {
            if ( winFx == null )
                return;

            winFx.SetActive(true);
            // The sprite is swapped only when at least two sprites exist, using index 0 for double
            // and 1 for quad. A null entry leaves the current sprite in place.
            if( winSprites.Length >= 2 ) // Sprites must be 0 or DOUBLEUP and 1 for QUADUP
            {
                if( doubleWin )
                {
                    if ( winSprites[0] != null )
                    {
                        winImage.sprite = winSprites[0]; //doublewin card
                    }
                }
                else
                {
                    if ( winSprites[1] != null )
                    {
                        winImage.sprite = winSprites[1]; // quadwin card
                    }
                }
            }

            Animator anim = doubleWinFx.GetComponentInChildren<Animator>();
            if ( anim != null )
                anim.Play( "Doublewin_2x_anim" );
        }
        #endregion
    }
}
