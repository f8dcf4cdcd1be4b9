using System.Collections.Generic;
using SwrveUnity.ResourceManager;
using UnityEngine;

namespace Velrivex.Swrve
{
	/// <summary>
	/// The game's bundled copy of Swrve resources, read once from Resources/SwrveLocalResources
	/// (resource name to attribute name to value), for use without the Swrve server.
	/// </summary>
	public class SwrveLocal
	{
		private const string RESOURCES_FILE = "SwrveLocalResources";

		private static SwrveLocal instance;
		public static SwrveLocal Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new SwrveLocal();
				}
				return instance;
			}
		}

		private readonly Dictionary<string, Dictionary<string, string>> resources;

		private SwrveLocal()
		{
			TextAsset file = Resources.Load<TextAsset>(RESOURCES_FILE);
			resources = file != null
				? JsonUtility.FromJson<Dictionary<string, Dictionary<string, string>>>(file.text)
				: new Dictionary<string, Dictionary<string, string>>();
		}

		/// <summary>
		/// The named resource, or null when the bundle has none.
		/// </summary>
		public SwrveResource GetResource(string name)
		{
			Dictionary<string, string> attributes;
			return resources.TryGetValue(name, out attributes) ? new SwrveResource(attributes) : null;
		}
	}
}
