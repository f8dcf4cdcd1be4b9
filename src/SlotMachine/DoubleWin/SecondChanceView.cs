/*
 * Runs the second-chance store inside the double-win popup, with two gem-priced options: button 1
 * (single) and button 2 (timed). Show reads the bet and the pre-purchase balance from the shared
 * DoubleWinGameplayData, sets default prices and overrides them from a remote resource when one is
 * available. A click records the chosen option in buttonClicked, which blocks further clicks. If
 * the player has enough gems, they are spent directly; otherwise a gem-purchase popup opens and
 * its result comes back through GemPurchaseCallback. On success, OnPurchaseSuccess refunds the
 * lost bet when it matches, updates the toggle, notifies the popup and the game view, and hides
 * this view. Failure or cancel only releases the click lock, or also closes the view.
 */
using Velrivex.Events;
using Velrivex.Synchronization;
using GarlaTor.Core;
using SwrveUnity.Messaging;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace SlotMachine.DoubleWin
{
    public class SecondChanceView : UIDoubleWinElement
    {
        #region Variables

        #region CONSTANTS
        /// <summary>
        /// Used as defaults for the remote attributes; Show also sets these same numbers before the
        /// lookup.
        /// </summary>
        private const int GEM_COST_SINGLE = 50;
        private const int GEM_COST_TIMED = 250;

        private const string SWRVE_RESOURCE = "second.chance";
        private const string ATTR_TIMED_VALUE = "second_chance_time_secs";
        private const string ATTR_TIMED_GEM_COST = "second_chance_timed_gems";
        private const string ATTR_SINGLE_GEM_COST = "second_chance_1x_gems";
        #endregion

        #region PROPERTIES
        [ SerializeField ] private Text button1_text;
        [ SerializeField ] private Text button2_text;
        [ SerializeField ] private Text amount1_text;
        [ SerializeField ] private Text amount2_text;
        [ SerializeField ] private Text amount1_purchaseText;
        [ SerializeField ] private Text amount2_purchaseText;
        [ SerializeField ] private Text gemAmount1_text;
        [ SerializeField ] private Text gemAmount2_text;
        [ SerializeField ] private Text credit_amount_text;

        [ SerializeField ] private UnityEngine.Events.UnityEvent button1_clicked;
        [ SerializeField ] private UnityEngine.Events.UnityEvent button2_clicked;
        [ SerializeField ] private UnityEngine.Events.UnityEvent buttonclose_clicked;
        [ SerializeField ] private ToggleUI secondChancePurchaseToggle;
        [ SerializeField ] private ToggleUI secondChancePurchaseMediumToggle;
        [ SerializeField ] private Button purchaseTakeButton;

        [ SerializeField ] private DoubleWinGameElement gameElement;
        [ SerializeField ] private DoubleWinPopup doubleWinPopup;
        #endregion

        #region VARIABLES

        private long purchasedPackagedCoins = 0;
        private long coinsBet = 0;
        private long coinsBeforePurchase = 0;

        /// <summary>
        /// Store events carry a productId that is compared with selectedIAPKey, which holds one of
        /// these keys while a purchase is in progress.
        /// </summary>
        private const string INSTANT_IAP_KEY = "hard.promo.instantsecondchance";
        private const string TIMED_IAP_KEY = "ac.secondchance.timed.20dollar";
        private double instantIAPPrice;
        private double timedIAPPrice;

        private double selectedIAPPrice = 0.0d;

        private DoubleWinGameplayData playData;

        /// <summary>
        /// -1 means no purchase in progress, 1 the single option, 2 the timed one. Any other value
        /// blocks new clicks. It is reset on Show, close, failure, cancel, and a failed gem
        /// callback.
        /// </summary>
        public int buttonClicked = -1;

        private long freeCoinsOffer_1 = 10000000;
        private long freeCoinsOffer_2 = 20000000;

        private bool canPurchaseUsingCredit = false;
        /// <summary>
        /// Lets OnDestroy remove the store observers only if PreparePurchaseEvents has run.
        /// </summary>
        private bool listenersCreated = false;
        private string selectedIAPKey = string.Empty;
        #endregion

        #endregion

        #region OVERRIDE METHODS

        private void OnDestroy()
        {
            if( listenersCreated )
            {
                ClearPurchaseEvents();
            }
        }

        public override void Setup(DoubleWinGameplayData data)
        {
            playData = data;
        }

        public override void Show()
        {
            base.Show();

            // The win at stake in the gamble; OnPurchaseSuccess refunds it.
            coinsBet = playData.previousWinnings;
            coinsBeforePurchase = playData.originalCoinValue;

            instantIAPPrice = 50d;
            timedIAPPrice = 250;
            // Remote values replace the defaults only if every guard in SetupSwrveValues passes.
            SetupSwrveValues();

            if( gemAmount1_text != null )
            {
                gemAmount1_text.text = instantIAPPrice.ToString( "N0" );
            }

            if( gemAmount2_text != null )
            {
                gemAmount2_text.text = timedIAPPrice.ToString( "N0" );
            }

            // Clears the selection each time the store opens, so a fresh click is allowed.
            buttonClicked = -1;
            selectedIAPKey = string.Empty;
            selectedIAPPrice = 0;
        }

        private void SetupSwrveValues()
        {
            // Each guard returns early and leaves the default prices. The lookup needs a
            // registered, initialised service, the full SDK chain and the resource itself.
            if ( !SwrveService.IsRegistered() || !Services.Get<SwrveService>( "default" ).IsInitialised() )
            {
                return;
            }

            if ( SwrveComponent.Instance == null )
            {
                return;
            }

            if ( SwrveComponent.Instance.SDK == null )
            {
                return;
            }

            if ( SwrveComponent.Instance.SDK.ResourceManager == null )
            {
                return;
            }

            SwrveUnity.ResourceManager.SwrveResource resource = SwrveComponent.Instance.SDK.ResourceManager.GetResource( SWRVE_RESOURCE );
            if ( resource == null )
            {
                return;
            }

            // An attribute missing from the resource yields the constant passed as its default.
            instantIAPPrice = resource.GetAttribute(ATTR_SINGLE_GEM_COST, GEM_COST_SINGLE) ;
            timedIAPPrice = resource.GetAttribute(ATTR_TIMED_GEM_COST, GEM_COST_TIMED) ;
        }
        #endregion

        #region Purchase
        #region Events

        public void OnButton1Clicked()
        {
            // Ignores clicks while an earlier purchase is still in progress.
            if( buttonClicked > -1 )
            {
                return;
            }

            buttonClicked = 1;

            purchasedPackagedCoins = 0;
            selectedIAPKey = INSTANT_IAP_KEY;
            selectedIAPPrice = instantIAPPrice;
            StartPurchaseWithGems( "secondchance" );
        }

        public void OnButton2Clicked()
        {
            if( buttonClicked > -1 )
            {
                return;
            }

            buttonClicked = 2;

            purchasedPackagedCoins = 0;
            selectedIAPKey = TIMED_IAP_KEY;
            selectedIAPPrice = timedIAPPrice;
            StartPurchaseWithGems( "timed_secondchance" );

            // Only the timed option logs this analytics event, with the price cast to long.
            if(AnalyticsService.IsRegistered())
            {
                AnalyticsEventManager.GetInstance().GetEvent<SlotMachineEvents>().GambleTimedSecondChanceStart(  ( long ) selectedIAPPrice );
            }
        }

        public override void OnCloseClicked()
        {
            base.OnCloseClicked();

            if ( buttonclose_clicked != null )
            {
                buttonclose_clicked.Invoke();
            }

            // Set after the base close and the close event, so the lock is released last.
            buttonClicked = -1;
        }
        #endregion

        private void PreparePurchaseEvents()
        {
            Debug.Log( this.name + ".PreparePurchaseEvents()" );

            listenersCreated = true;

            EventBroadcaster.Instance.AddObserver( "IAP_PURCHASE_SUCCESS", OnPurchaseSuccessEvent );
            EventBroadcaster.Instance.AddObserver( "IAP_PURCHASE_CANCELED", OnPurchaseCancelledEvent );
            EventBroadcaster.Instance.AddObserver( "IAP_PURCHASE_FAILED", OnPurchaseFailedEvent );
        }

        private void ClearPurchaseEvents()
        {
            Debug.Log( this.name + ".ClearPurchaseEvents()" );

            // Removed by the exact delegate, leaving other observers on these events in place.
            EventBroadcaster.Instance.RemoveActionAtObserver( "IAP_PURCHASE_SUCCESS", OnPurchaseSuccessEvent );
            EventBroadcaster.Instance.RemoveActionAtObserver( "IAP_PURCHASE_CANCELED", OnPurchaseCancelledEvent );
            EventBroadcaster.Instance.RemoveActionAtObserver( "IAP_PURCHASE_FAILED", OnPurchaseFailedEvent );
        }

        private void StartPurchase( string iap_key )
        {
            Debug.Log( "StartPurchase: " + iap_key );

            PreparePurchaseEvents();
            SlotPlayerManager.Instance.Buy( iap_key );
        }

        private void OnGemValueUpdated()
        {
            gemAmount1_text.text = "1";
        }
        #endregion

        #region credit

        private void StartPurchaseWithCredit()
        {
            Debug.Log( this.name + ".StartPurchaseWithCredit()" );

            SlotPlayerManager.Instance.Buy( string.Empty );
        }
        #endregion

        #region gems

        private void StartPurchaseWithGems( string typeOfSecondChance )
        {
            PCSSoundManager.Instance.PlaySharedSfx( SoundKeys.SFX_PURCHASED_COINS );

            // In debug mode the gem check is skipped and the purchase counts as paid.
            if( SlotPlayerManager.Instance.IsDebugMode() )
            {
                GemPurchaseCallback( true );
            }
            else
            {
                SavePointV2PlayerData SPData = Services.Get<SavePointV2PlayerData>( "default" );
                long playerGems = SPData.GetGems( );
                // If the balance covers the price, gems are deducted, the purchase is logged, and
                // it counts as a success. Otherwise a gem-purchase popup opens, carrying the price
                // and this callback, and its outcome arrives in GemPurchaseCallback.
                if ( playerGems >= ( long ) selectedIAPPrice )
                {
                    SPData.UseGems( ( long ) selectedIAPPrice );
                    AnalyticsEventManager.GetInstance().GetEvent<GemEvents>().ItemPurchased( ( float ) selectedIAPPrice, typeOfSecondChance );

                    GemPurchaseCallback( true );
                }
                else
                {
                    Parameters param = new Parameters();
                    param.AddParameter( "price", ( long ) selectedIAPPrice );
                    param.AddParameter( "header", "Buy a second chance!" );
                    param.AddParameter( "item_name", "Second Chance" );
                    param.AddParameter( "callback", new Action<bool>( GemPurchaseCallback ) );
                    param.AddParameter( "item_id_analytics", typeOfSecondChance );
                    
                    UIEventManager.FireEvent( "SHOW_GEM_PURCHASE_POPUP", param );
                }
            }
        }

        private void GemPurchaseCallback( bool success )
        {
            Debug.Log( SlotUtils.BlueString( "GemPurchaseCallback: " + success ) );

            // Success refreshes the gem display and completes the purchase. Failure only releases
            // the click lock and leaves the store open for another try.
            if ( success )
            {
                SlotEventUtils.UpdatePlayerGemsUI();
                OnPurchaseSuccess();
            }
            else
            {
                buttonClicked = -1;
            }
        }

        private void PurchaseGemsCallback( bool success, string errorMessage, long newGems )
        {
            OnPurchaseSuccess();
        }
        #endregion

        #region cancel and no

        private void OnCancelCallback()
        {
            buttonClicked = -1;
        }

        private void OnNoCallback()
        {
            buttonClicked = -1;
        }
        #endregion

        #region purchase completed

        /// <summary>
        /// Syncs cash and disables the take button so rewards are taken once. Only the timed option
        /// plays a coin burst from the button.
        /// </summary>
        public void OnTakePurchaseRewards()
        {
            BetsManager.Instance.SyncCash( null );

            purchaseTakeButton.interactable = false;

            if( buttonClicked == 2 )
            {
                PCSSoundManager.Instance.PlaySFX( SoundKeys.SFX_COIN_BURST );
                SlotEventUtils.ShowCoinsVFX( Vector3.zero, this.purchaseTakeButton.transform.position, VFXCoins.Modes.NORMAL, 0f );
            }
        }

        /// <summary>
        /// After the delay, option 1 fires button1_clicked; any other value, including -1, fires
        /// button2_clicked.
        /// </summary>
        private IEnumerator GamblePurchaseViewHideDelay( float delay )
        {
            Debug.Log( this.name + " GamblePurchaseViewHideDelay()" );

            yield return new WaitForSeconds( delay );

            // btn 1 number 1. btn 2 is number 2
            if( buttonClicked == 1 )
            {
                if ( button1_clicked != null )
                {
                    button1_clicked.Invoke();
                }
            }
            else
            {
                if ( button2_clicked != null )
                {
                    button2_clicked.Invoke();
                }
            }
        }
        #endregion

        #region purchase events

        private void OnPurchaseSuccessEvent( Parameters param = null )
        {
            // Only events whose productId matches the purchase in progress are acted on; events
            // for other products are only logged.
            string productId = param.GetParameter<string>( "productId", string.Empty );
            if( productId == selectedIAPKey )
            {
                Debug.Log( SlotUtils.BlueString( this.name + ".OnPurchaseSuccessEvent: " + productId + ", " + selectedIAPPrice.ToString( "N0" ) ) );
                OnPurchaseSuccess();
            }
            else
            {
                Debug.Log( SlotUtils.RedString( this.name + ".OnPurchaseSuccessEvent: " + productId + ", waiting for id " + selectedIAPKey ) );
            }
        }

        private void OnPurchaseFailedEvent( Parameters param = null )
        {
            string productId = param.GetParameter<string>( "productId", string.Empty );
            if( productId == selectedIAPKey )
            {
                Debug.Log( SlotUtils.RedString( this.name + ".OnPurchaseFailedEvent: " + productId + ", " + selectedIAPPrice.ToString( "N0" ) ) );
                OnPurchaseFailed();
            }
            else
            {
                Debug.Log( SlotUtils.RedString( this.name + ".OnPurchaseFailedEvent: " + productId + ", waiting for id " + selectedIAPKey ) );
            }
        }

        private void OnPurchaseCancelledEvent( Parameters param = null )
        {
            string productId = param.GetParameter<string>( "productId", string.Empty );
            if( productId == selectedIAPKey )
            {
                Debug.Log( SlotUtils.RedString( this.name + ".OnPurchaseCancelledEvent: " + productId + ", " + selectedIAPPrice.ToString( "N0" ) ) );
                // A cancel only releases the click lock; the store stays open.
                OnCancelCallback();
            }
            else
            {
                Debug.Log( SlotUtils.RedString( this.name + ".OnPurchaseCancelledEvent: " + productId + ", waiting for id " + selectedIAPKey ) );
            }
        }

        private void OnPurchaseSuccess()
        {
            PCSSoundManager.Instance.PlaySFX( SoundKeys.SFX_PURCHASED_VIP );

            long coins = SlotPlayerManager.Coins;

            // The bet is refunded only if the balance is exactly the original minus the bet.
            // Example: original 100000, bet 20000, balance 80000 means 20000 is added back; a
            // balance of 85000 adds nothing.
            if( coins < coinsBeforePurchase && coins == ( coinsBeforePurchase - coinsBet ) )
            {
                SlotPlayerManager.Instance.AddCoins( coinsBet, false );
            }

            // A positive purchasedPackagedCoins adds the bet again, independent of the check
            // above.
            if ( purchasedPackagedCoins > 0 )
            {
                SlotPlayerManager.Instance.AddCoins( coinsBet, false );
            }

            purchaseTakeButton.interactable = true;
            secondChancePurchaseToggle.gameObject.SetActive(true);
            // The toggle is shown for either option: option 1 sets its view to false, option 2 to
            // true.
            if (buttonClicked == 1) secondChancePurchaseToggle.SetToggleView(false);
            else secondChancePurchaseToggle.SetToggleView(true);
            // The popup's IsPurchased flag and the game view are updated before this view hides;
            // the game view receives the option number.
            doubleWinPopup.OnPurchaseSuccess();

            gameElement.OnPurchaseSuccess( buttonClicked );
            Hide();
        }

        private void OnPurchaseFailed()
        {
            Debug.LogError("Test: 4");
            // A failure releases the lock and closes through OnCloseClicked, which also fires
            // buttonclose_clicked.
            buttonClicked = -1;
            OnCloseClicked();
        }

        private void OnPurchaseCanceled()
        {
            Debug.LogError("Test: 5");
            buttonClicked = -1;
            OnCloseClicked();
        }
        #endregion
    }
}
