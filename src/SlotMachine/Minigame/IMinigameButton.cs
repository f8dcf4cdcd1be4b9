/*
 * Minigame button that exposes an ID and an amount, with a reset and with hooks for revealing
 * text.
 */
namespace SlotMachine.Minigame
{
	public interface IMinigameButton
	{
		int GetID();
		int GetAmount();
		void Reset();

		/* Used for reveal */
		void ShowText();
		void HideText();
		void StartOnClickEffects();
	}
}
