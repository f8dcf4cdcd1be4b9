namespace SlotMachine.Minigame
{
	/*
	 * <summary>
	 * The Smoothie Machine's minigame steps 
	 * </summary>
	 */
	public enum SmoothieSteps
	{
		/// <summary>
		/// ITEM_PICK is 0; RESULTS is 3, the last step.
		/// </summary>
		ITEM_PICK = 0,
		BONUS_PICK,
		MULTIPLIER_PICK,
		RESULTS
	}
}
