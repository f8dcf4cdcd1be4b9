/*
 * Serializable exit setting pairing an ExitRootView mode with two sprites and a UI event string.
 */
using UnityEngine;

namespace UI.Root.TopHUD
{
    [System.Serializable]
    public struct ExitData
    {
        public ExitRootView.Mode mode;
        public Sprite icon;
        public Sprite iconBG;
        public string uiEvent;
    }
}
