// The start: loads scene 0 and plays the game on the engine stand-in from typed commands,
// one a line (click, hover, key, swipe, wait, show; see README.md). PlayerPrefs are kept in a file.
using System;
using System.Linq;
using UnityEngine;

public static class Program {

	const string prefsFile = "PlayerPrefs.json";

	public static void Main () {
		PlayerPrefs.Load(prefsFile);
		Engine.Start(Scenes.Build);
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
		PlayerPrefs.Save(prefsFile);
	}

	public static void Command (string line) {
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words[1].Trim() : null;
		switch (words.Length == 0 ? "" : words[0]) {
			case "": break;
			case "click": Engine.Click(Target(arg)); break;
			case "hover": Engine.Hover(Target(arg)); break;
			case "key":
				if (Enum.TryParse(arg, out KeyCode key)) Engine.Key(key);
				else Console.WriteLine("no such key: " + arg + " (A, D, LeftArrow, RightArrow)");
				break;
			case "swipe":
				if (arg == "left" || arg == "right") Engine.Swipe(arg == "left" ? -1 : 1);
				else Console.WriteLine("swipe left or swipe right");
				break;
			case "wait":
				if (float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float seconds)) Engine.Wait(seconds);
				else Console.WriteLine("wait SECONDS");
				break;
			case "show": Show(); break;
			default: Console.WriteLine("commands: click [NAME], hover NAME, key NAME, swipe left|right, wait SECONDS, show"); break;
		}
	}

	// The clickable object of that name or path, else null (a click on empty space).
	static GameObject Target (string name) {
		if (name == null) return null;
		GameObject target = GameObject.Find(name);
		if (Engine.Clickable(target)) return target;
		Console.WriteLine("nothing to click at " + name);
		return null;
	}

	// Every visible text, then every clickable object with its sprite's name.
	static void Show () {
		foreach (GameObject go in Engine.Objects) {
			TextMesh text = go.GetComponent<TextMesh>();
			Renderer renderer = go.GetComponent<Renderer>();
			if (text != null && text.text != "" && (renderer == null || renderer.enabled) && Engine.Visible(go))
				Console.WriteLine(go.name + ": " + text.text.Replace("\n", " "));
		}
		foreach (GameObject go in Engine.Objects.Where(Engine.Clickable)) {
			Sprite sprite = go.GetComponent<SpriteRenderer>()?.sprite;
			Console.WriteLine("[" + go.name + (sprite == null ? "" : ": " + sprite.name) + "]");
		}
	}
}
