/*
 * Assembles a slot machine's scene from bare objects so the game's components run without a Unity
 * scene file. The constructor adds the reel data, reel handler and bets components. OpenMachine
 * adds the wild, adjustment, sound and player components, registers a service, loads the
 * SlotMachineManager and opens the given machine. OpenDoubleWin builds on that with the UI root,
 * the double win popup and its views, two extra popups and the gamble button. Parts that need
 * serialized fields go through Load, and the built pieces stay in public fields for callers to
 * drive and read.
 */
using GarlaTor.Core;
using SlotMachine;
using SlotMachine.DoubleWin;
using SlotMachine.Reels;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	/// <summary>
	/// Builds in code, under root, the objects that a machine's scene holds, as Unity would load
	/// them: their serialized fields are set before they wake, and the services are registered
	/// as the game registers them.
	/// </summary>
	public class MachineScene
	{
		/// <summary>
		/// The parent of every top-level object built here, from the constructor's components to
		/// the gamble button.
		/// </summary>
		public readonly GameObject root;
		public SlotMachineManager machine;

		public MachineScene(GameObject root)
		{
			this.root = root;
			// Add works on the active root, so each of these wakes at once, before anything
			// OpenMachine loads.
			Add<ReelDataCenter>("ReelDataCenter");
			Add<ReelHandler>("ReelHandler");
			Add<BetsManager>("BetsManager");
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
			// The group is added last, after all five backgrounds exist with their fields set, so
			// its children are complete when it wakes.
			return group.AddComponent<ReelBgGroup>();
		}

		/// <summary>
		/// A machine's scene around the reels, opened on the machine.
		/// </summary>
		public SlotMachineManager OpenMachine(Machine machineId = Machine.LUCKY_CLASSIC_777)
		{
			// These components and the registration below come before the manager is loaded, so
			// they are already awake and registered when its Awake runs.
			Add<WildsHandler>("Wilds");
			Add<ResultAdjustmentsHandler>("ResultAdjustments");
			Add<Core.IXRORIOSoundManager>("CasinoSounds");
			Add<PCSSoundManager>("SlotSounds");
			Add<SlotPlayerManager>("Player");
			Services.Register("default", new Velrivex.GarlaTor.impl.UserFlagService());
			GameObject winAnimation = new GameObject("WinAnimation");
			winAnimation.AddComponent<Animator>();
			winAnimation.transform.SetParent(root.transform);
			// Load puts winAnimation in place before the manager wakes; the Animator's object sits
			// under root beside the manager, not under it.
			machine = Load<SlotMachineManager>("SlotMachine", root.transform, true, "winAnimation", winAnimation);
			machine.OpenMachine(machineId);
			// reelBgGroup is set after the manager has woken and opened the machine, so neither
			// its Awake nor OpenMachine sees it.
			SceneLoader.SetField(machine, "reelBgGroup", AddBackgrounds());
			return machine;
		}

		/// <summary>
		/// Handles on the double win pieces; all stay null until OpenDoubleWin fills them.
		/// </summary>
		public UIRootManager uiRoot;
		public DoubleWinPopup popup;
		public DoubleWinGameElement game;
		public UIDoubleWinElement info;
		public SecondChanceView store;
		public UIDoubleWinElement confirmation;
		public GambleWinningButton button;
		public SecondChanceSneakPeekUIPopup sneakPeek;
		public GemPurchasePopup gemPurchase;
		public Text cardText;

		/// <summary>
		/// A component on a new object under parent, its serialized fields set before it wakes
		/// (name, value pairs), as a scene loads it.
		/// </summary>
		public static T Load<T>(string name, Transform parent, bool active, params object[] fields) where T : Component, new()
		{
			GameObject go = new GameObject(name);
			go.transform.SetParent(parent);
			// Deactivating before AddComponent defers the component's Awake, so the field values
			// below are in place when it wakes.
			go.SetActive(false);
			T component = go.AddComponent<T>();
			// fields alternates names and values, so "onClose", "OnInfoClose" sets onClose; an odd
			// count reaches past the array on its last name.
			for (int i = 0; i < fields.Length; i += 2)
			{
				SceneLoader.SetField(component, (string)fields[i], fields[i + 1]);
			}
			// With active false the component has still not woken; it wakes once the object and
			// all its parents are active.
			go.SetActive(active);
			return component;
		}

		private static T Ui<T>(string name, Transform parent) where T : Component, new()
		{
			return Load<T>(name, parent, true);
		}

		private static GameObject Obj(string name, Transform parent)
		{
			// A bare object with only its Transform, for fields that want a GameObject.
			GameObject go = new GameObject(name);
			go.transform.SetParent(parent);
			return go;
		}

		/// <summary>
		/// The machine's scene with the gamble button and the popups of the double win.
		/// </summary>
		public void OpenDoubleWin(Machine machineId = Machine.LUCKY_CLASSIC_777)
		{
			OpenMachine(machineId);
			Services.Register("default", new Velrivex.Synchronization.SavePointV2PlayerData());
			uiRoot = Load<UIRootManager>("UIRoot", root.transform, true);
			// The popup loads inactive and everything below sits in its inactive hierarchy, so
			// none of these components wake until the popup is first shown.
			popup = Load<DoubleWinPopup>("DoubleWin", uiRoot.transform, false);
			Transform p = popup.transform;
			info = Load<UIDoubleWinElement>("Info", p, true, "onClose", "OnInfoClose");
			confirmation = Load<UIDoubleWinElement>("Confirmation", p, true, "onClose", "OnPurchaseConfirmationClose");
			// The assignment inside the argument list keeps the card Text in cardText for callers
			// to read after a pick.
			game = Load<DoubleWinGameElement>("Game", p, true, "onClose", "OnDoubleWinClose", "cardText", cardText = Ui<Text>("Card", p), "sneakPeekText", Ui<Text>("SneakPeek", p));
			store = Load<SecondChanceView>("Store", p, true, "onClose", "OnSecondChanceStoreClose", "gemAmount1_text", Ui<Text>("Gems1", p), "gemAmount2_text", Ui<Text>("Gems2", p),
				"secondChancePurchaseToggle", Ui<ToggleUI>("Toggle", p), "purchaseTakeButton", Ui<Button>("Take", p), "gameElement", game, "doubleWinPopup", popup);
			// game is loaded before store, so its two back-references are set here; game is still
			// unwoken under the inactive popup, so they land before its Awake.
			SceneLoader.SetField(game, "popup", popup);
			SceneLoader.SetField(game, "secondChanceStore", store);
			// The popup's doubleWinFx field gets the parent object DoubleWinFx; the Animator lives
			// on its child.
			Animator fx = Ui<Animator>("DoubleWinFxAnimation", Obj("DoubleWinFx", p).transform);
			// The popup was loaded before its views, so its fields are set here as name, value
			// pairs while it is still unwoken.
			foreach (object[] field in new[] {
				new object[] { "deDoubleWin", game }, new object[] { "deInfo", info }, new object[] { "deSecondChanceStore", store }, new object[] { "dePurchaseConfirmation", confirmation },
				new object[] { "doubleWinFx", fx.transform.parent.gameObject }, new object[] { "winFx", Obj("WinFx", p) }, new object[] { "winImage", Ui<Image>("WinCard", p) },
				new object[] { "winSprites", new[] { new Sprite() { name = "doubleup" }, new Sprite() { name = "quadup" } } } })
			{
				SceneLoader.SetField(popup, (string)field[0], field[1]);
			}
			sneakPeek = Load<SecondChanceSneakPeekUIPopup>("SneakPeek", uiRoot.transform, false, "description", Ui<LocalizedText>("Description", uiRoot.transform));
			gemPurchase = Load<GemPurchasePopup>("GemPurchase", uiRoot.transform, false, "headerText", Ui<Text>("Header", uiRoot.transform), "itemText", Ui<Text>("Item", uiRoot.transform), "priceText", Ui<Text>("Price", uiRoot.transform));
			button = Load<GambleWinningButton>("GambleButton", root.transform, true, "showPos", new Vector3(0f, 100f, 0f), "hiddenPos", new Vector3(0f, -100f, 0f),
				"timerObject", Obj("Timer", root.transform), "timerText", Ui<Text>("TimerText", root.transform), "btnAnim", Obj("ButtonAnimation", root.transform));
		}

		public T Add<T>(string name) where T : Component, new()
		{
			// Unlike Load, no fields are set and the object is active, so the component wakes in
			// AddComponent.
			GameObject go = new GameObject(name);
			go.transform.SetParent(root.transform);
			return go.AddComponent<T>();
		}
	}
}
