using System;
using UnityEngine;
using UnityEngine.UI;
using Velrivex.Events;

namespace SlotMachine
{
	/// <summary>
	/// Offers gems for an item: it shows the header, the item and its gem price, and answers its
	/// callback with false when closed, since no gems can be bought here.
	/// </summary>
	public class GemPurchasePopup : PopupBase
	{
		public const string NAME = "GEM_PURCHASE_POPUP";
		public const string SHOW_EVENT = "SHOW_GEM_PURCHASE_POPUP";

		[SerializeField] private Text headerText;
		[SerializeField] private Text itemText;
		[SerializeField] private Text priceText;

		private Action<bool> callback;

		public override string GetUIKey()
		{
			return NAME;
		}

		public override void Show(object data)
		{
			Parameters param = (Parameters)data;
			headerText.text = param.GetParameter("header", string.Empty);
			itemText.text = param.GetParameter("item_name", string.Empty);
			priceText.text = param.GetParameter("price", 0L).ToString("N0");
			callback = param.GetParameter<Action<bool>>("callback", null);
			base.Show(data);
		}

		public override void OnHideComplete()
		{
			if (callback != null)
			{
				callback(false);
			}
			callback = null;
		}

		public void OnCloseClicked()
		{
			OnCloseButtonTapped();
		}
	}
}
