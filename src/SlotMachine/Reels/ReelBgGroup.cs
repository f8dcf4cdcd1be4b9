using System.Collections.Generic;
using UnityEngine;
using Core;
using e_FeatureType = PrizeDetails.e_FeatureType;

namespace SlotMachine.Reels
{
    /// <summary>
    /// Handler for Reel Backgrounds.This is attached into its parent empty GameObject "ReelBGs" which has all the Reel Backgrounds as childs.
    /// This automatically locates all the Backgrounds. It has a modifiable setting which turns back all ReelBGs to Normal state bu calling OnChangeSymbolSprites.
    /// The latter calls RevertToNormalBG.
    /// </summary>
    public class ReelBgGroup : MonoBehaviour
    {
        // Reference to all Backgrounds found under this Group. This is mapped to their reel ID for performance.
        private Dictionary<int, ReelBg> reelBackgrounds;

        private int counter;

        private bool[] reelFlag = new bool[5];

        void Awake()
        {
            // Init the Dictionary.
            reelBackgrounds = new Dictionary<int, ReelBg>();
            // Get all components of this GameObject in childs.
            ReelBg[] reelBgs = gameObject.GetComponentsInChildren<ReelBg>();
            // Loop through and store references via hashing for more speed.
            for (int i = 0; i < reelBgs.Length; i++)
            {
                var id = reelBgs[i].ReelID;
                // With duplicate IDs, the first background found in child order is kept and later
                // ones are ignored.
                if (!reelBackgrounds.ContainsKey(id)) 
                {
                    reelBackgrounds.Add(reelBgs[i].ReelID, reelBgs[i]);
                }
            }
        }

        /// <summary>
        /// Reset all Backgrounds of this Group.
        /// </summary>
        public void ResetBackgrounds()
        {
            foreach (var k in reelBackgrounds.Keys)
            {
                reelBackgrounds[k].SetHighlight(ReelItemType.NORMAL);
            }
            // The counter and flags are cleared together so each new spin starts the bonus
            // sequence at bonus1 and lets every reel sound again.
            counter = 0;
            reelFlag = new bool[5];
        }

        /// <summary>
        /// Highlights this given Reel background depending on the Reel ID and Reel Item Type.
        /// </summary>
        /// <param name="reelId">Reel I.</param>
        /// <param name="itemType">Item type.</param>
        public void HighlightBG(int reelId, ReelItemType itemType = ReelItemType.NORMAL)
        {
            if(reelBackgrounds.ContainsKey(reelId))
            {
                reelBackgrounds[reelId].SetHighlight(itemType);
                // Only registered reels get a sound, since unknown IDs are skipped above.
                PlaySFX(reelBackgrounds[reelId], itemType);
            }
        }

        /// <summary>
        /// Plays the bonus or scatter SFX.
        /// </summary>
        /// <param name="reelBG">Reel Background.</param>
        /// <param name="itemType">Item type.</param>
        private void PlaySFX(ReelBg reelBG, ReelItemType itemType)
        {
            // Reel IDs are treated as 1-based, so ID 1 uses slot 0 and only IDs 1 to 5 fit. Once a
            // reel has played a bonus or scatter sound, it stays silent for the rest of the spin.
            if (reelFlag[reelBG.ReelID - 1])
            {
                return;
            }
            string key = string.Empty;
                

            if (itemType == ReelItemType.BONUS)
            {
                // The counter counts bonus reels this spin. The first plays bonus1, the second
                // bonus2, and the third and later bonus3.
                switch (counter)
                {
                    case 0:
                        key = SoundKeys.SFX_SLOTMACHINE_BONUS1;
                        break;
                    case 1:
                        key = SoundKeys.SFX_SLOTMACHINE_BONUS2;
                        break;
                    default:
                        key = SoundKeys.SFX_SLOTMACHINE_BONUS3;
                        break;
                }
                reelFlag[reelBG.ReelID - 1] = true;
                ++counter;
            }
            else if (itemType == ReelItemType.SCATTER)
            {
                // A scatter does not advance the counter. Other item types set no flag, so a later
                // bonus or scatter on that reel can still sound.
                key = SoundKeys.SFX_SLOTMACHINE_SCATTER;
                reelFlag[reelBG.ReelID - 1] = true;
            }

            // Play the SFX only when the key isn't null nor empty.
            if(!string.IsNullOrEmpty(key))
                IXRORIOSoundManager.Instance.PlaySFX(key, "Shared", false, false, 0.0f, false);
        }
    }
}
