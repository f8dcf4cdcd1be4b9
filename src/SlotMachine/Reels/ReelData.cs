using System;
using Velrivex.Utilities;
using UnityEngine;

namespace SlotMachine.Reels
{
	/// <summary>
	/// The reels' own sprites, as the theme names them.
	/// </summary>
	[Serializable]
	public class ReelData
	{
		public string[] sprites = new string[0];

		/// <summary>
		/// The sprite of that name, or null when the reels have none.
		/// </summary>
		public Sprite GetSprite(string name)
		{
			return PlaceholderSprites.Get(sprites, name);
		}
	}
}
