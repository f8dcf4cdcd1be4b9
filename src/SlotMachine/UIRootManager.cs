using System.Collections.Generic;
using UnityEngine;
using Velrivex.Events;

namespace SlotMachine
{
	/// <summary>
	/// The stack of shown popups: its children are the popups, each shown by its UI key; the
	/// device's back button goes to the top one.
	/// </summary>
	public class UIRootManager : MonoBehaviour
	{
		private static UIRootManager instance;

		public static UIRootManager GetInstance()
		{
			return instance;
		}

		private readonly List<PopupBase> shown = new List<PopupBase>();

		/// <summary>
		/// True while a popup is being shown or hidden.
		/// </summary>
		public bool HasActiveTransition { get; private set; }

		public Transform PopupTop
		{
			get { return shown.Count > 0 ? shown[shown.Count - 1].transform : null; }
		}

		public Transform SystemTop
		{
			get
			{
				PopupBase top = shown.FindLast(popup => popup.IsSystemPopup);
				return top != null ? top.transform : null;
			}
		}

		private void Awake()
		{
			instance = this;
			EventBroadcaster.Instance.AddObserver(GemPurchasePopup.SHOW_EVENT, ShowGemPurchase);
		}

		private void OnDestroy()
		{
			EventBroadcaster.Instance.RemoveActionAtObserver(GemPurchasePopup.SHOW_EVENT, ShowGemPurchase);
			if (instance == this)
			{
				instance = null;
			}
		}

		private void ShowGemPurchase(Parameters param)
		{
			Show(GemPurchasePopup.NAME, param);
		}

		/// <summary>
		/// The popup with that UI key, shown or not; null when there is none.
		/// </summary>
		public PopupBase GetPopup(string key)
		{
			foreach (PopupBase popup in GetComponentsInChildren<PopupBase>(true))
			{
				if (popup.GetUIKey() == key)
				{
					return popup;
				}
			}
			return null;
		}

		public void Show(string key, object data = null)
		{
			PopupBase popup = GetPopup(key);
			HasActiveTransition = true;
			shown.Remove(popup);
			shown.Add(popup);
			popup.Show(data);
			HasActiveTransition = false;
		}

		public void Hide(PopupBase popup)
		{
			HasActiveTransition = true;
			shown.Remove(popup);
			popup.gameObject.SetActive(false);
			HasActiveTransition = false;
			popup.OnHideComplete();
		}

		/// <summary>
		/// The device's back button.
		/// </summary>
		public void OnBackButton()
		{
			if (shown.Count > 0)
			{
				shown[shown.Count - 1].BackButtonPressed();
			}
		}
	}
}
