/*
 * Explicit values from 0 to 7, with None last at 7 rather than at 0.
 */
namespace SlotMachine
{
	public enum SlotAnticipationType : int
	{
		Scatter = 0,
		Bonus = 1,
		FiveKind = 2,
		Joker = 3,
		Jackpot = 4,
		Wild = 5,
		Wild2 = 6,
		None = 7
	}
}
