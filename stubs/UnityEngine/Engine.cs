// Stand-in for the Unity engine's static services: Debug (to the console), Mathf, Random
// (System.Random), PlayerPrefs (kept in memory), Resources (files in the Resources folder beside
// the running assembly), JsonUtility (System.Text.Json, fields included) and WaitForSeconds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Debug
	{
		/// <summary>
		/// A development build is declared by the host with the environment setting
		/// UNITY_DEVELOPMENT_BUILD=1; without it this is a release build.
		/// </summary>
		public static bool isDebugBuild
		{
			get { return Environment.GetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD") == "1"; }
		}

		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + message);
		}
	}

	public static class Mathf
	{
		public static int CeilToInt(float f) { return (int)System.Math.Ceiling(f); }
		public static int FloorToInt(float f) { return (int)System.Math.Floor(f); }
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		/// <summary>
		/// min inclusive, max exclusive; min when max is not above it.
		/// </summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public static string GetString(string key, string defaultValue = "")
		{
			string value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return int.TryParse(GetString(key, null), out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value.ToString();
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		/// <summary>
		/// Loads Resources/&lt;path&gt; with any extension, as a TextAsset; null when no file is there.
		/// </summary>
		public static T Load<T>(string path) where T : Object
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? string.Empty);
			if (typeof(T) != typeof(TextAsset) || !Directory.Exists(folder))
			{
				return null;
			}
			foreach (string file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*"))
			{
				return new TextAsset() { name = Path.GetFileName(path), text = File.ReadAllText(file) } as T;
			}
			return null;
		}
	}

	public static class JsonUtility
	{
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions() { IncludeFields = true };

		public static T FromJson<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, options);
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}
}
