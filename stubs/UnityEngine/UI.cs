// Stand-in for Unity's UI (UnityEngine.UI: Text, Image, Button), UnityEngine.Events.UnityEvent and
// Unity IAP (UnityEngine.Purchasing: PurchaseFailureReason and a store that sells nothing). Nothing
// is drawn: each keeps what is set on it.
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = string.Empty;
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite;
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		private readonly List<System.Action> listeners = new List<System.Action>();

		public void Invoke()
		{
			foreach (System.Action call in listeners.ToArray())
			{
				call();
			}
		}
	}
}

namespace UnityEngine.Purchasing
{
	public enum PurchaseFailureReason
	{
		PaymentDeclined
	}
}

namespace UnityEngine.Purchasing
{
	/// <summary>
	/// Stand-in for the app store's billing: it sells nothing, and answers every purchase as
	/// failed.
	/// </summary>
	public static class StoreController
	{
		public static void InitiatePurchase(string productId, System.Action<string, PurchaseFailureReason> onPurchaseFailed)
		{
			onPurchaseFailed(productId, PurchaseFailureReason.PaymentDeclined);
		}
	}
}
