using UnityEngine;

namespace GarlaTor.Core
{
	/// <summary>
	/// The slot machine's analytics events.
	/// </summary>
	public class SlotMachineEvents
	{
		public void GambleTimedSecondChanceStart(long gemPrice)
		{
			Debug.Log("Analytics: gamble_timed_second_chance_start price=" + gemPrice);
		}
	}
}
