using UnityEngine;

namespace Velrivex.GarlaTor.impl
{
	/// <summary>
	/// The player's flags, such as onboarding_completed, kept in PlayerPrefs as "flag_&lt;name&gt;"
	/// set to 1. Registered in Services under "default".
	/// </summary>
	public class UserFlagService
	{
		public bool HasFlag(string name)
		{
			return PlayerPrefs.GetInt("flag_" + name, 0) == 1;
		}
	}
}
