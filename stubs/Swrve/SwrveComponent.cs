// Stand-in for the Swrve SDK (SwrveComponent, its SDK and the SDK's resource manager). Not the
// Swrve SDK: it holds the resources that the Swrve server would send, read from a JSON file
// (resource name to attribute name to value) that the setting SWRVE_RESOURCES_FILE names; with no
// such file there are no resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using SwrveUnity.ResourceManager;
using UnityEngine;

public class SwrveComponent : MonoBehaviour
{
	public static SwrveComponent Instance { get; private set; }

	public SwrveSDK SDK;

	private void Awake()
	{
		Instance = this;
		SDK = new SwrveSDK(Environment.GetEnvironmentVariable("SWRVE_RESOURCES_FILE"));
	}

	private void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}
}

public class SwrveSDK
{
	public SwrveResourceManager ResourceManager { get; private set; }

	public SwrveSDK(string resourcesFile)
	{
		Dictionary<string, Dictionary<string, string>> resources = new Dictionary<string, Dictionary<string, string>>();
		if (!string.IsNullOrEmpty(resourcesFile) && File.Exists(resourcesFile))
		{
			resources = ReadResources(File.ReadAllText(resourcesFile));
		}
		ResourceManager = new SwrveResourceManager(resources);
	}

	/// <summary>
	/// Reads { resource: { attribute: value } }; a value that is not a string keeps its JSON text.
	/// </summary>
	private static Dictionary<string, Dictionary<string, string>> ReadResources(string json)
	{
		Dictionary<string, Dictionary<string, string>> resources = new Dictionary<string, Dictionary<string, string>>();
		using (JsonDocument document = JsonDocument.Parse(json))
		{
			foreach (JsonProperty resource in document.RootElement.EnumerateObject())
			{
				Dictionary<string, string> attributes = new Dictionary<string, string>();
				foreach (JsonProperty attribute in resource.Value.EnumerateObject())
				{
					attributes[attribute.Name] = attribute.Value.ValueKind == JsonValueKind.String ? attribute.Value.GetString() : attribute.Value.GetRawText();
				}
				resources[resource.Name] = attributes;
			}
		}
		return resources;
	}
}

namespace SwrveUnity.ResourceManager
{
	public class SwrveResourceManager
	{
		private readonly Dictionary<string, Dictionary<string, string>> resources;

		public SwrveResourceManager(Dictionary<string, Dictionary<string, string>> resources)
		{
			this.resources = resources;
		}

		/// <summary>
		/// The named resource, or null when there is none.
		/// </summary>
		public SwrveResource GetResource(string resourceId)
		{
			Dictionary<string, string> attributes;
			return resources.TryGetValue(resourceId, out attributes) ? new SwrveResource(attributes) : null;
		}
	}

	public class SwrveResource
	{
		private readonly Dictionary<string, string> attributes;

		public SwrveResource(Dictionary<string, string> attributes)
		{
			this.attributes = attributes;
		}

		public string GetAttribute(string attributeName, string defaultValue)
		{
			string value;
			return attributes.TryGetValue(attributeName, out value) ? value : defaultValue;
		}

		/// <summary>
		/// The attribute parsed as an int; the default when it is missing or not a number.
		/// </summary>
		public int GetAttribute(string attributeName, int defaultValue)
		{
			int value;
			return int.TryParse(GetAttribute(attributeName, null), out value) ? value : defaultValue;
		}
	}
}

namespace SwrveUnity.Messaging
{
	/// <summary>
	/// Only for the using lines of the game; no member is used.
	/// </summary>
	public class SwrveMessage
	{
	}
}
