/*
 * Serves as the base for the double-win popup's child views. Setup and Reset are empty hooks for
 * subclasses, IsActive reports the object's own active flag, and closing plays a click sound, then
 * sends the method named in onClose to the parent object with this element as the argument.
 */
using UnityEngine;

namespace SlotMachine.DoubleWin
{
    /// <summary>
    /// Interface for double win element
    /// </summary>
    public class UIDoubleWinElement : UIElement
    {
        #region Variables

        #region PROPERTIES
        /// <summary>
        /// Must name a method on the parent object; because of DontRequireReceiver, a wrong name
        /// does nothing and raises no error.
        /// </summary>
        [ SerializeField ] private string onClose;
        #endregion

        #endregion

        #region OVERRIDE FUNCTIONS
        public virtual void Setup(DoubleWinGameplayData data )
        {

        }

        /// <summary>
        /// activeSelf ignores whether parent objects are active.
        /// </summary>
        public bool IsActive()
        {
            return gameObject.activeSelf;
        }

        public virtual void OnCloseClicked()
        {
            PCSSoundManager.Instance.PlaySFX( SoundKeys.SFX_BUTTON_CLICK );
            transform.parent.SendMessage( onClose, this, SendMessageOptions.DontRequireReceiver );
        }

        public virtual void Reset()
        {

        }
        #endregion
    }
}
