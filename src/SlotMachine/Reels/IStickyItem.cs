/*
 * Sticky item with an Initialize step and a DoBehaviour that takes optional Parameters.
 */
using Velrivex.Events;

namespace SlotMachine.Reels
{
	public interface IStickyItem
	{
		void Initialize();
		void DoBehaviour(Parameters param = null);
	}
}
