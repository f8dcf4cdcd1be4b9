namespace Velrivex.Events
{
	/// <summary>
	/// Names of the events that more than one part of the game posts or observes.
	/// </summary>
	public class EventNames
	{
		public const string ON_NEW_SPIN = "ON_NEW_SPIN";
	}
}
