using UnityEngine;

namespace SlotMachine
{
	/// <summary>
	/// A view with an on and an off look.
	/// </summary>
	public class ToggleUI : MonoBehaviour
	{
		public bool IsOn { get; private set; }

		public void SetToggleView(bool on)
		{
			IsOn = on;
		}
	}
}
