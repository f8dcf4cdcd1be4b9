using UnityEngine;

namespace SlotMachine
{
	/// <summary>
	/// A popup that UIRootManager shows by its UI key and hides again.
	/// </summary>
	public abstract class PopupBase : MonoBehaviour
	{
		/// <summary>
		/// A system popup (such as a connection error) stands above the others.
		/// </summary>
		[SerializeField] private bool systemPopup;

		public bool IsSystemPopup
		{
			get { return systemPopup; }
		}

		public abstract string GetUIKey();

		public virtual void Show(object data)
		{
			gameObject.SetActive(true);
		}

		/// <summary>
		/// Called once the popup is hidden.
		/// </summary>
		public virtual void OnHideComplete()
		{
		}

		/// <summary>
		/// The device's back button closes the popup unless it says otherwise.
		/// </summary>
		public virtual void BackButtonPressed()
		{
			OnCloseButtonTapped();
		}

		protected void OnCloseButtonTapped()
		{
			UIRootManager.GetInstance().Hide(this);
		}
	}
}
