using System;
using Velrivex.Utilities;
using UnityEngine;

namespace SlotMachine.Reels
{
	/// <summary>
	/// The sprites of the theme's atlases, by atlas and sprite name.
	/// </summary>
	public class AtlasSpriteDictionary
	{
		[Serializable]
		public class Atlas
		{
			public string name;
			public string[] sprites = new string[0];
		}

		/// <summary>
		/// The sprite of that name in the atlas, or null when the atlas has none.
		/// </summary>
		public static Sprite GetSpriteFromAtlas(string atlas, string sprite)
		{
			foreach (Atlas entry in ReelDataCenter.Instance.Atlases)
			{
				if (entry.name == atlas)
				{
					return PlaceholderSprites.Get(entry.sprites, sprite);
				}
			}
			return null;
		}
	}
}
