using System;
using System.IO;
using GarlaTor.Core;
using SlotMachine;
using SlotMachine.Reels;
using UnityEngine;

namespace Game.Tests
{
	/// <summary>
	/// Builds the scene objects that a machine's scene would hold, as the host does, and takes
	/// them down after each test.
	/// </summary>
	public class Scene : IDisposable
	{
		public readonly GameObject root = new GameObject("Scene");

		public Scene()
		{
			PlayerPrefs.DeleteAll();
			UnityEngine.Random.InitState(7);
			Add<ReelDataCenter>("ReelDataCenter").LoadTheme(Machine.LUCKY_CLASSIC_777);
			Add<ReelHandler>("ReelHandler");
			Add<BetsManager>("BetsManager");
		}

		/// <summary>
		/// The five reels under the ReelHandler, 200 apart, with the wilds, the sticky handler and
		/// the sound managers that the reel visuals use.
		/// </summary>
		public void AddReels()
		{
			for (int reel = 0; reel < 5; reel++)
			{
				GameObject reelObject = new GameObject("Reel " + reel);
				reelObject.transform.SetParent(ReelHandler.Instance.transform);
				reelObject.transform.localPosition = new Vector3(200f * reel, 0f, 0f);
				reelObject.AddComponent<Reel>();
			}
			Add<WildsHandler>("Wilds");
			Add<ResultAdjustmentsHandler>("ResultAdjustments").Initialize();
			Add<Core.IXRORIOSoundManager>("CasinoSounds");
			Add<PCSSoundManager>("SlotSounds");
		}

		public T Add<T>(string name) where T : Component, new()
		{
			GameObject go = new GameObject(name);
			go.transform.SetParent(root.transform);
			return go.AddComponent<T>();
		}

		/// <summary>
		/// Starts the Swrve SDK with the resources that the server would send, and registers the
		/// game's Swrve service.
		/// </summary>
		public void StartSwrve(string resourcesJson)
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, resourcesJson);
			Environment.SetEnvironmentVariable("SWRVE_RESOURCES_FILE", file);
			Add<SwrveComponent>("Swrve");
			Environment.SetEnvironmentVariable("SWRVE_RESOURCES_FILE", null);
			File.Delete(file);
			Services.Register("default", new SwrveService());
		}

		public virtual void Dispose()
		{
			UnityEngine.Object.Destroy(root);
			Services.Register<SwrveService>("default", null);
		}
	}
}
