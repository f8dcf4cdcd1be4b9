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
		/// The five reels under the ReelHandler, with the wilds, the sticky handler and the sound
		/// managers that the reel visuals use.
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
		/// The reel backgrounds, ids 1 to 5, with the shipped theme's sprite names.
		/// </summary>
		public ReelBgGroup AddBackgrounds()
		{
			GameObject group = new GameObject("ReelBGs");
			group.transform.SetParent(root.transform);
			for (int id = 1; id <= 5; id++)
			{
				GameObject bg = new GameObject("ReelBG " + id);
				bg.transform.SetParent(group.transform);
				bg.AddComponent<SpriteRenderer>();
				ReelBg reelBg = bg.AddComponent<ReelBg>();
				SceneLoader.SetField(reelBg, "id", id);
				SceneLoader.SetField(reelBg, "normalBGName", "reel_bg_normal");
				SceneLoader.SetField(reelBg, "bonusGlowBGName", "reel_bg_bonus");
				SceneLoader.SetField(reelBg, "scatterGlowBGName", "reel_bg_scatter");
				SceneLoader.SetField(reelBg, "wildGlowBGName", "reel_bg_wild");
				SceneLoader.SetField(reelBg, "atlasName", "reel_backgrounds");
			}
			return group.AddComponent<ReelBgGroup>();
		}

		/// <summary>
		/// A machine's scene around the reels, opened on the shipped machine.
		/// </summary>
		public SlotMachineManager OpenMachine()
		{
			AddReels();
			Add<SlotPlayerManager>("Player");
			Services.Register("default", new Velrivex.GarlaTor.impl.UserFlagService());
			GameObject winAnimation = new GameObject("WinAnimation");
			winAnimation.AddComponent<Animator>();
			winAnimation.transform.SetParent(root.transform);
			SlotMachineManager manager = Add<SlotMachineManager>("SlotMachine");
			SceneLoader.SetField(manager, "reelBgGroup", AddBackgrounds());
			SceneLoader.SetField(manager, "winAnimation", winAnimation);
			manager.OpenMachine(Machine.LUCKY_CLASSIC_777);
			return manager;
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
