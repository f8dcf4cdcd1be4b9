// Stand-in for Unity's UI (UnityEngine.UI: Text, Image, Button), UnityEngine.Events.UnityEvent and
// Unity IAP's PurchaseFailureReason. Nothing is drawn: each keeps what is set on it.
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

		public void AddListener(System.Action call)
		{
			listeners.Add(call);
		}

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
		Unknown
	}
}
