// Drives the game as a user would: typed commands through the player, on the engine stand-in's loop.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game {

	// The scripts' statics as a new process has them, taken before any game code runs.
	static readonly (FieldInfo, object)[] initialStatics = typeof(Stand).Assembly.GetTypes()
		.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(field => !field.IsLiteral && !field.IsInitOnly).Select(field => (field, field.GetValue(null))).ToArray();

	static void NewProcess () {
		foreach ((FieldInfo field, object value) in initialStatics)
			field.SetValue(null, value is Array array ? array.Clone() : value);
	}

	// A new run of the player, on the scenes it builds.
	public static string Start (bool keepPrefs = false) {
		NewProcess();
		if (!keepPrefs) PlayerPrefs.DeleteAll();
		return Capture(() => Engine.Start(Scenes.Build));
	}

	// A new run of the start command itself, with its PlayerPrefs file, on typed input.
	public static string Launch (string input) {
		NewProcess();
		PlayerPrefs.DeleteAll();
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

	// A game saved at the end of its first day, changed as given, then continued in a new run and opened.
	public static string Continue (Action change) {
		FirstDay();
		Run("wait 61");
		change();
		return Start(true) + Run("click continueBtn", "wait 0.5", "click openForBusiness", "wait 0.1");
	}

	// Plays on a frame at a time, clicking through each day's summary and sending the chef and the thief away,
	// until the condition holds (within ten days).
	public static string PlayUntil (Func<bool> condition) {
		string output = "";
		for (int frame = 0; !condition(); frame++) {
			Assert.True(frame < 10 * 62 * 60, "not within ten days");
			output += Run(Time.timeScale == 0 ? (EventsChef.open ? "click nBtn" : "click nBtn2") : GUIElements.day ? "wait 0.01" : "click");
		}
		return output;
	}

	public static string Run (params string[] commands) {
		return Capture(() => { foreach (string command in commands) Program.Command(command); });
	}

	static string Capture (Action play) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { play(); } finally { Console.SetOut(console); }
		Assert.False(output.ToString().Contains("Exception"), output.ToString());
		return output.ToString();
	}

	public static T Get<T> (string path) where T : class {
		return GameObject.Find(path).GetComponent<T>();
	}

	public static string Sprite (string path) {
		return Get<SpriteRenderer>(path).sprite?.name;
	}

	public static string Text (string path) {
		return Get<TextMesh>(path).text;
	}

	public static float ScaleX (string path) {
		return GameObject.Find(path).transform.localScale.x;
	}
}
