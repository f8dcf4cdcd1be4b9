namespace SlotMachine
{
	/// <summary>
	/// The coin burst effect of the HUD.
	/// </summary>
	public class VFXCoins
	{
		public enum Modes
		{
			NORMAL
		}
	}
}
