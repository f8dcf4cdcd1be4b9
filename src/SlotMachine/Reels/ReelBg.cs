using PrizeDetails;
using SlotMachine.Math;
using UnityEngine;

namespace SlotMachine.Reels
{
    /// <summary>
    /// Reel Background. This is attached to the Backgrounds of Reel.
    /// Inspector wise, we should assign ID's here, bug sprite, and the name of the Sprites which serves all Backgrounds.
    /// There should be one singl spritesheet or one Atlas which contains the Normal, Bonus, Scatter, and Wild Background.
    /// The name of those file should be the same.
    /// </summary>
    public class ReelBg : MonoBehaviour
    {
      
        #region INSPECTOR DATA---
        [SerializeField]
        private int id;
        [SerializeField]
        private string normalBGName;
        [SerializeField]
        private string bonusGlowBGName;
        [SerializeField]
        private string scatterGlowBGName;
        [SerializeField]
        private string wildGlowBGName;
        [SerializeField]
        private string atlasName;
        [SerializeField]
        private Color normalBGColor = Color.white;
		[SerializeField]
        private Color bonusGlowBGColor = Color.yellow;
		[SerializeField]
        private Color jackpotGlowBGColor = Color.cyan;
		[SerializeField]
        private Color scatterGlowBGColor = Color.magenta;
		[SerializeField]
        private Color wildGlowBGColor = Color.green;
        #endregion------------

        /// <summary>
        /// The Reel ID associated to this Background.
        /// </summary>
        /// <value>The reel I.</value>
        public int ReelID { get { return id; } }

        // Sprite Renderer of this Background. We will change its sprite depending on the type of Symbol.
        private SpriteRenderer sprRenderer;

        private ReelCustomData customData;

        private ReelStatsData statsData;

        private bool isCustomAnt;
        private int customTargetReel;

        void Awake()
        {
            // Find the Sprite Renderer this ReelBg is attached to.
            sprRenderer = GetComponent<SpriteRenderer>();
            statsData = ReelDataCenter.Instance.StatsData;
            // Read custom data.
            customData = statsData.customData;
            isCustomAnt = customData.GetData("ant_is_custom", false);
            customTargetReel = customData.GetData("ant_target_reel", 0);
        }

        /// <summary>
        /// Sets the highlight of the background.
        /// </summary>
        /// <param name="itemType">Item type.</param>
        public void SetHighlight(ReelItemType itemType)
        {
            // Without a SpriteRenderer the call does nothing, and neither color nor sprite
            // changes.
            if (sprRenderer != null)
            {
                string spriteName = string.Empty;
                // check type, then change Sprite depending on what it says.
                if (itemType == ReelItemType.BONUS)
                {
                    spriteName = bonusGlowBGName;
                	// The tint is set before the sprite lookup, so it applies even when no sprite
                	// is found.
                	sprRenderer.color = bonusGlowBGColor;
                }
                else if(itemType == ReelItemType.SCATTER)
                {
                    spriteName = scatterGlowBGName;
                	sprRenderer.color = scatterGlowBGColor;
                }
                else if(itemType == ReelItemType.WILD || itemType == ReelItemType.JOKER)
                {
                    spriteName = wildGlowBGName;
                	sprRenderer.color = wildGlowBGColor;
                }
                else if(itemType == ReelItemType.JACKPOT)
                {
                    // Jackpot reuses the bonus sprite name and differs only by its tint.
                    spriteName = bonusGlowBGName;
                	sprRenderer.color = jackpotGlowBGColor;    
                }
                else
                {
                    // With custom anticipation on, a normal request is honored only once the
                    // target reel has stopped.
                    if(!isCustomAnt)
                    {
                        spriteName = normalBGName;
                		sprRenderer.color = normalBGColor;
                    }
                    else
                    {
                        // While the target reel spins, spriteName stays empty and the method
                        // returns early, so the current glow sprite and tint remain.
                        if(!ReelHandler.Instance.GetReel(customTargetReel).IsSpinning)
                        {
                            spriteName = normalBGName;
                		    sprRenderer.color = normalBGColor;
                        }
                    }

                }

                // An empty name means nothing more changes here, which also covers an unset name
                // field in the inspector.
                if (spriteName == string.Empty)
                    return;

                // Make sure the color is also not clear.
                if (sprRenderer.color == Color.clear)
                    sprRenderer.color = Color.white;

                // Give priority to the sprites of the reel data.
                Sprite bgSprite = ReelHandler.Instance.GetReelData().GetSprite(spriteName);

                // Fetch from the Atlas.
                if (bgSprite==null) bgSprite = AtlasSpriteDictionary.GetSpriteFromAtlas(atlasName, spriteName);
                if (bgSprite!= null) {
                    sprRenderer.sprite = bgSprite;
                } else {
                    bgSprite = AtlasSpriteDictionary.GetSpriteFromAtlas(atlasName, spriteName);
                    if (bgSprite != null)
                        sprRenderer.sprite = bgSprite;
                }
                // If neither source has the sprite, the renderer is cleared rather than keeping
                // the previous sprite.
                if (bgSprite == null)
                    sprRenderer.sprite = null;
            }
        }
    }
}
