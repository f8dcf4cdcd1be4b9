using System.Collections.Generic;
using UnityEngine;

namespace Velrivex.Utilities
{
	/// <summary>
	/// Blank sprites standing in for art that is not bundled: one per name, made on first use.
	/// </summary>
	public static class PlaceholderSprites
	{
		private static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

		/// <summary>
		/// The placeholder for name when names lists it, else null.
		/// </summary>
		public static Sprite Get(IEnumerable<string> names, string name)
		{
			if (names == null || !new List<string>(names).Contains(name))
			{
				return null;
			}
			Sprite sprite;
			if (!sprites.TryGetValue(name, out sprite))
			{
				sprite = new Sprite() { name = name };
				sprites.Add(name, sprite);
			}
			return sprite;
		}
	}
}
