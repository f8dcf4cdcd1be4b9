using UnityEngine;

namespace GarlaTor.Core
{
	/// <summary>
	/// The analytics events of gem spending.
	/// </summary>
	public class GemEvents
	{
		public void ItemPurchased(float gemPrice, string itemId)
		{
			Debug.Log("Analytics: gem_item_purchased item=" + itemId + " price=" + gemPrice);
		}
	}
}
