/*
 * Shows a short popup describing the second-chance sneak peek. Closing it by button or back key
 * closes this popup. It then fetches the double-win popup from UIRootManager by its NAME, casts
 * it, and has it start the sneak peek on its game view.
 */
using UnityEngine;
using Velrivex.Events;
using UnityEngine.UI;

namespace SlotMachine.DoubleWin
{
    public class SecondChanceSneakPeekUIPopup : PopupBase
    {
        #region Variables

        #region PROPERTIES

        [ SerializeField ] private LocalizedText description;
        #endregion

        #endregion

        public const string NAME = "SECOND_CHANCE_SNEAK_PEEK";

        public SecondChanceSneakPeekUIPopup() { }

        public override string GetUIKey()
        {
            return NAME;
        }

        public void Setup()
        {
            description.FormatText( "SNEAK_PEAK_GAMBLE_DESC" );
        }


        public void OnCloseClicked(  bool escapeClicked = false  )
        {
            StartSneakPeak();
        }

        public override void BackButtonPressed()
        {
            OnCloseClicked( true );
        }

        public void StartSneakPeak()
        {
            OnCloseButtonTapped();
            ( ( DoubleWinPopup ) UIRootManager.GetInstance().GetPopup( DoubleWinPopup.NAME ) ).SetupSecondChanceSneakPeek();
        }
    }
}
