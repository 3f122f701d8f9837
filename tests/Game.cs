// Drives the game as a user would: typed commands through the player, on the engine stand-in's loop.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game {

	// A new run of the player, on the scenes it builds; the scripts' statics as a new process has them.
	public static string Start (bool keepPrefs = false) {
		if (!keepPrefs) PlayerPrefs.DeleteAll();
		MuteMM.created = MuteMM.created2 = false;
		return Capture(() => Engine.Start(Scenes.Build));
	}

	// The start command itself, with its PlayerPrefs file, on typed input.
	public static string Launch (string input) {
		MuteMM.created = MuteMM.created2 = false;
		Console.SetIn(new StringReader(input));
		return Capture(Program.Main);
	}

	// A new game from the main menu as "Nerd" or "Beauty".
	public static string NewGame (string character) {
		return Start() + Run("click playBtn", "wait 1", "click " + character, "wait 0.1");
	}

	// A new game with the guide skipped: day 1 has begun, and no customer reaches a stall for 2 seconds.
	public static string FirstDay (string character = "Nerd") {
		return NewGame(character) + Run("click Skip_button", "wait 0.1");
	}

	public static string Run (params string[] commands) {
		return Capture(() => { foreach (string command in commands) Program.Command(command); });
	}

	static string Capture (Action play) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { play(); } finally { Console.SetOut(console); }
		Assert.DoesNotContain("Exception", output.ToString());
		return output.ToString();
	}

	public static T Get<T> (string path) where T : class {
		return GameObject.Find(path).GetComponent<T>();
	}

	public static string Sprite (string path) {
		return Get<SpriteRenderer>(path).sprite?.name;
	}
}
