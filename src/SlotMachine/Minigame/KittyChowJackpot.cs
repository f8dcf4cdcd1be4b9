namespace SlotMachine.Minigame
{
	/*
	 * <summary>
	 * The kitty chow jackpot types
	 * </summary>
	 */
	public enum KittyChowJackpot : int
	{
		/// <summary>
		/// MINI is explicitly 0; MINOR, MAJOR and MEGA follow as 1 to 3.
		/// </summary>
		MINI = 0,
		MINOR,
		MAJOR,
		MEGA
	}
}
