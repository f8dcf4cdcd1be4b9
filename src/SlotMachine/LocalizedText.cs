using System.Collections.Generic;
using UnityEngine;

namespace SlotMachine
{
	/// <summary>
	/// A text shown in the player's language, from the strings of Resources/Strings by key.
	/// </summary>
	public class LocalizedText : MonoBehaviour
	{
		private static Dictionary<string, string> strings;

		public string text = string.Empty;

		/// <summary>
		/// Shows the key's string, with args in its {0}, {1}, ... places; the key itself where
		/// there is no such string.
		/// </summary>
		public void FormatText(string key, params object[] args)
		{
			if (strings == null)
			{
				strings = JsonUtility.FromJson<Dictionary<string, string>>(Resources.Load<TextAsset>("Strings").text);
			}
			string format;
			text = strings.TryGetValue(key, out format) ? string.Format(format, args) : key;
		}
	}
}
