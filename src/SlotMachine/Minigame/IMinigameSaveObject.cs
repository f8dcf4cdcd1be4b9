/*
 * Round-trips minigame state through a string: GetSaveString produces it and SetupSavedString
 * restores from it.
 */
namespace SlotMachine.Minigame
{
	public interface IMinigameSaveObject
	{
		string GetSaveString();
		void SetupSavedString(string saveString);
	}
}
