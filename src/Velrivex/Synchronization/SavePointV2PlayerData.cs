using UnityEngine;

namespace Velrivex.Synchronization
{
	/// <summary>
	/// The player's saved gems, kept in PlayerPrefs. Registered in Services under "default".
	/// </summary>
	public class SavePointV2PlayerData
	{
		private const string GEMS_KEY = "player_gems";

		public long GetGems()
		{
			long gems;
			return long.TryParse(PlayerPrefs.GetString(GEMS_KEY, string.Empty), out gems) ? gems : 0;
		}

		public void UseGems(long amount)
		{
			PlayerPrefs.SetString(GEMS_KEY, (GetGems() - amount).ToString());
		}
	}
}
