using System;
using System.IO;
using Example;
using GarlaTor.Core;
using SlotMachine;
using SlotMachine.Reels;
using UnityEngine;

namespace Game.Tests
{
	/// <summary>
	/// The machine's scene as the host builds it, with the shipped theme loaded, taken down after
	/// each test.
	/// </summary>
	public class Scene : MachineScene, IDisposable
	{
		public Scene() : base(new GameObject("Scene"))
		{
			PlayerPrefs.DeleteAll();
			UnityEngine.Random.InitState(7);
			ReelDataCenter.Instance.LoadTheme(Machine.LUCKY_CLASSIC_777);
		}

		/// <summary>
		/// The five reels under the ReelHandler, with the wilds, the sticky handler and the sound
		/// managers that the reel visuals use, without a machine manager.
		/// </summary>
		public void AddReels()
		{
			ReelHandler.Instance.BuildReels(5);
			Add<WildsHandler>("Wilds");
			Add<ResultAdjustmentsHandler>("ResultAdjustments").Initialize();
			Add<Core.IXRORIOSoundManager>("CasinoSounds");
			Add<PCSSoundManager>("SlotSounds");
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
