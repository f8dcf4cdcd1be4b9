using System;
using SlotMachine.Math;
using UnityEngine;

namespace SlotMachine.Reels
{
	/// <summary>
	/// Holds the open machine's theme, read from Resources/Themes/&lt;machine&gt;, and the reel
	/// strips of the RTP type being played.
	/// </summary>
	public class ReelDataCenter : MonoBehaviour
	{
		[Serializable]
		private class ThemeFile
		{
			public ThemeData themeData;
			public ReelStatsData statsData;
			public ReelItemData[] itemsData;
			public ReelData reelData = new ReelData();
			public AtlasSpriteDictionary.Atlas[] atlases = new AtlasSpriteDictionary.Atlas[0];
		}

		private static ReelDataCenter instance;
		public static ReelDataCenter Instance
		{
			get { return instance; }
		}

		public ThemeData CurrentThemeData { get; private set; }
		public ReelStatsData StatsData { get; private set; }
		public ReelItemData[] ItemsData { get; private set; }
		public ReelData ReelData { get; private set; }
		public AtlasSpriteDictionary.Atlas[] Atlases { get; private set; }
		public RTPtype RTPType { get; private set; }

		public int WildStatIndex
		{
			get { return StatsData.reelWildIndex; }
		}

		private void Awake()
		{
			instance = this;
		}

		private void OnDestroy()
		{
			if (instance == this)
			{
				instance = null;
			}
		}

		/// <summary>
		/// Reads the machine's theme and plays its NORMAL strips.
		/// </summary>
		public void LoadTheme(Machine machine)
		{
			TextAsset file = Resources.Load<TextAsset>("Themes/" + machine);
			if (file == null)
			{
				throw new ArgumentException("No theme for " + machine);
			}
			ThemeFile theme = JsonUtility.FromJson<ThemeFile>(file.text);
			CurrentThemeData = theme.themeData;
			StatsData = theme.statsData;
			ItemsData = theme.itemsData;
			ReelData = theme.reelData;
			Atlases = theme.atlases;
			SetRTPType(RTPtype.NORMAL, true);
		}

		/// <summary>
		/// Plays the theme's strips for type, or its NORMAL strips where it has none for type.
		/// Without force, a type that is already played is left as it is.
		/// </summary>
		public void SetRTPType(RTPtype type, bool force)
		{
			if (!force && type == RTPType)
			{
				return;
			}
			RTPType = type;
			ReelStatsData.ReelStrips normal = null;
			foreach (ReelStatsData.ReelStrips strips in StatsData.reelStrips)
			{
				if (strips.rtp == type)
				{
					StatsData.reelData = strips.reels;
					return;
				}
				if (strips.rtp == RTPtype.NORMAL)
				{
					normal = strips;
				}
			}
			StatsData.reelData = normal.reels;
		}
	}
}
