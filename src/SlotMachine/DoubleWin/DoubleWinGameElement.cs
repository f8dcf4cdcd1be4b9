using System;
using UnityEngine;
using UnityEngine.UI;
using Velrivex.Events;

namespace SlotMachine.DoubleWin
{
    /// <summary>
    /// The gamble: the player picks a colour (pays ×2) or a suit (pays ×4) and a card is drawn.
    /// The stake leaves the coins with the pick; a win credits stake × multiplier, a loss opens
    /// the second-chance store. A bought second chance allows one more pick, after a sneak peek
    /// at the next card's colour.
    /// </summary>
    public class DoubleWinGameElement : UIDoubleWinElement
    {
        #region Variables

        #region CONSTANTS
        private const string TIME_KEY = "doublewin_secondchance_time";
        #endregion

        #region PROPERTIES
        [ SerializeField ] private DoubleWinPopup popup;
        [ SerializeField ] private UIDoubleWinElement secondChanceStore;
        [ SerializeField ] private Text cardText;
        [ SerializeField ] private Text sneakPeekText;
        #endregion

        #region VARIABLES
        private DoubleWinGameplayData data;
        private bool canPick;
        private CardSuits? nextSuit;
        #endregion

        #endregion

        public static CardColor ColorOf( CardSuits suit )
        {
            return ( suit == CardSuits.CLUB || suit == CardSuits.SPADE ) ? CardColor.BLACK : CardColor.RED;
        }

        #region OVERRIDE METHODS
        public override void Setup( DoubleWinGameplayData data )
        {
            this.data = data;
            Reset();
        }

        public override void Reset()
        {
            canPick = true;
            nextSuit = null;
            cardText.text = string.Empty;
            sneakPeekText.text = string.Empty;
        }
        #endregion

        #region PICKS
        public void PickColor( CardColor color )
        {
            Pick( suit => ColorOf( suit ) == color, 2 );
        }

        public void PickSuit( CardSuits suit )
        {
            Pick( drawn => drawn == suit, 4 );
        }

        private void Pick( Func<CardSuits, bool> wins, int multiplier )
        {
            if( !canPick )
            {
                return;
            }
            canPick = false;
            long stake = data.previousWinnings;
            SlotPlayerManager.Instance.AddCoins( -stake, true );

            CardSuits suit = nextSuit ?? ( CardSuits ) UnityEngine.Random.Range( 0, 4 );
            nextSuit = null;
            cardText.text = UnityEngine.Random.Range( 1, 14 ) + " of " + suit;
            sneakPeekText.text = string.Empty;

            if( wins( suit ) )
            {
                data.multiplier = multiplier;
                SlotPlayerManager.Instance.AddCoins( stake * multiplier, true );
                if( multiplier == 2 )
                    popup.ShowDoubleWin();
                else
                    popup.ShowQuadWin();
            }
            else
            {
                data.multiplier = 0;
                Hide();
                secondChanceStore.Show();
            }
        }
        #endregion

        #region SECOND CHANCE
        /// <summary>
        /// After a bought second chance: the next card is drawn now, the sneak peek popup opens,
        /// and the player may pick once more. The timed option (2) starts its hour.
        /// </summary>
        public void OnPurchaseSuccess( int option )
        {
            if( option == 2 )
            {
                PrefScheduler.StartSchedule( TIME_KEY, TimeSpan.FromHours( 1 ) );
                EventBroadcaster.Instance.PostEvent( "SECOND_CHANCE_PURCHASED" );
            }
            nextSuit = ( CardSuits ) UnityEngine.Random.Range( 0, 4 );
            canPick = true;
            Show();
            UIRootManager.GetInstance().Show( SecondChanceSneakPeekUIPopup.NAME );
            ( ( SecondChanceSneakPeekUIPopup ) UIRootManager.GetInstance().GetPopup( SecondChanceSneakPeekUIPopup.NAME ) ).Setup();
        }

        /// <summary>
        /// Shows the colour of the card that the next pick will draw.
        /// </summary>
        public void SetupSecondChanceSneakPeek()
        {
            if( nextSuit.HasValue )
            {
                sneakPeekText.text = ColorOf( nextSuit.Value ).ToString();
            }
        }
        #endregion
    }
}
