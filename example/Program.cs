// The host's part: builds the shipped machine's scene in code, as Unity would load it, then plays
// as a player would: a few spins, and a gamble on the first win.
// Usage: dotnet run --project example [spins] [seed]
using System;
using System.Linq;
using Example;
using GarlaTor.Core;
using SlotMachine;
using SlotMachine.DoubleWin;
using SlotMachine.Reels;
using UnityEngine;

// A missing first argument means 5 spins; a non-numeric one makes int.Parse throw. Random is
// seeded only when a seed is given.
int spins = args.Length > 0 ? int.Parse(args[0]) : 5;
if (args.Length > 1)
{
	UnityEngine.Random.InitState(int.Parse(args[1]));
}

MachineScene scene = new MachineScene(new GameObject("Scene"));
// The remote resource component and service are added only when the environment variable is set,
// before OpenDoubleWin builds the scene.
if (Environment.GetEnvironmentVariable("SWRVE_RESOURCES_FILE") != null)
{
	scene.Add<SwrveComponent>("Swrve");
	Services.Register("default", new SwrveService());
}
scene.OpenDoubleWin(Machine.LUCKY_CLASSIC_777);
// Result rows hold item indices, so names[item] turns each into its item name.
string[] names = ReelDataCenter.Instance.ItemsData.Select(item => item.name).ToArray();
Console.WriteLine("Machine " + ReelDataCenter.Instance.CurrentThemeData.machine + ", coins " + SlotPlayerManager.Coins);

bool gambled = false;
for (int spin = 1; spin <= spins; spin++)
{
	SlotMachineManager.Instance.Spin();
	// Runs the gamble button's Update TweenMover.FRAMES times, as the tests do, so its move after
	// the spin completes.
	for (int frame = 0; frame < TweenMover.FRAMES; frame++)
	{
		scene.button.Update();
	}
	ReelResults result = ReelResultHandler.Instance.GetLatestResult();
	Console.WriteLine();
	Console.WriteLine("Spin " + spin + ":");
	foreach (int[] row in result.resultArray)
	{
		Console.WriteLine("  " + string.Join(" ", row.Select(item => names[item].PadRight(11))));
	}
	foreach (var line in result.lineResults)
	{
		Console.WriteLine("  line " + line.LineId + ": " + line.MaxStreak + " x " + names[line.ItemWithStreak] + " pays " + line.PayoutOfStreak);
	}
	Console.WriteLine("  " + result.resultType + ", win " + result.winType + " " + result.linePayout + ", coins " + SlotPlayerManager.Coins);

	if (!gambled && result.linePayout > 0)
	{
		gambled = true;
		scene.button.OnClick();
		// Read after the click, so the printed change is the pick alone: a colour pick pays 2
		// times, so a win shows +linePayout and a loss −linePayout.
		long before = SlotPlayerManager.Coins;
		Console.WriteLine("  Gamble " + result.linePayout + " on RED (" + SlotMachineManager.Instance.CurrentState + ")");
		scene.game.PickColor(CardColor.RED);
		Console.WriteLine("  card " + scene.cardText.text + ": " + (SlotPlayerManager.Coins > before ? "won " : "lost ") + Math.Abs(SlotPlayerManager.Coins - before) + ", coins " + SlotPlayerManager.Coins);
		// Closing from a sub-view such as the second chance store goes back to the game view, so
		// closing can take more than one call.
		while (scene.popup.gameObject.activeSelf)
		{
			scene.popup.OnCloseClicked();
		}
		Console.WriteLine("  popup closed, " + SlotMachineManager.Instance.CurrentState);
	}
}
