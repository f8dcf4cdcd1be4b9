using UnityEngine;

namespace SlotMachine
{
	/// <summary>
	/// A view inside a popup, shown and hidden with its object.
	/// </summary>
	public class UIElement : MonoBehaviour
	{
		public virtual void Show()
		{
			gameObject.SetActive(true);
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}
	}
}
