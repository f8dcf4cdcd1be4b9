using Velrivex.Events;

namespace SlotMachine.Minigame
{
	public interface IMinigame
	{
		void Show();
		void Hide();
		void OnShown();
		/// <summary>
		/// param defaults to null, so callers may omit it.
		/// </summary>
		void OnDoneClicked(Parameters param = null);
		void ResetMinigame();

		// These are basically the APIs that must be implemented by Minigame Managers
		void SubmitAnalytics();
		void MinigameClickingDone();
		void ShowMinigameResultScreen();
	}
}
