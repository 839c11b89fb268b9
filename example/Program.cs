// The start: plays the engine's part for either game. It loads level 0 of the game named on the
// command line, then reads commands, one a line, from standard input (see README.md).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Printed with the usage line and for any unknown command or one missing its argument.
	/// </summary>
	const string Commands = "commands: click METHOD | wait SECONDS | enter TAG | exit TAG | key NAME | show [PREFIX] | gizmos | quit | # comment";

	public static int Main (string[] args) {
		if (args.Length == 0 || !Start(args[0])) {
			Console.WriteLine("usage: dotnet run --project example -- MenuManager|Menu_Manager");
			Console.WriteLine(Commands);
			return 1;
		}
		string line;
		// Stops on Application.Quit, at end of input, or on a line that trims to "quit"; "quit
		// now" reaches Command and prints the command list instead.
		while (!Host.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
			Command(line);
		}
		return 0;
	}

	/// <summary>Loads level 0 of the game named by its menu class; false for another name.</summary>
	static bool Start (string game) {
		if (game == "MenuManager") {
			Host.BuildScene = Scenes.MenuManager;
		} else if (game == "Menu_Manager") {
			Host.BuildScene = Scenes.Menu_Manager;
		} else {
			return false;
		}
		// LoadLevel only records the index; Settle then builds the scene and runs its Start
		// methods.
		Application.LoadLevel(0);
		Host.Settle();
		return true;
	}

	static void Command (string line) {
		// Splits only once, so "click A B" passes "A B" as one argument.
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) {
			return;
		}
		string argument = words.Length > 1 ? words[1].Trim() : "";
		double seconds;
		KeyCode key;
		// Wait and key return early because they run their own frames; a wait whose number does
		// not parse falls through to the command list.
		if (words[0] == "wait" && double.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			Host.Wait(seconds);
			return;
		} else if (words[0] == "key" && argument != "") {
			// A name that is no KeyCode member still runs both frames, with no key down.
			Host.Key(Enum.TryParse(argument, out key) ? key : (KeyCode?)null);
			return;
		} else if (words[0] == "click" && argument != "") {
			Host.Click(argument);
		} else if (words[0] == "enter" && argument != "") {
			Host.Trigger("OnTriggerEnter", argument);
		} else if (words[0] == "exit" && argument != "") {
			Host.Trigger("OnTriggerExit", argument);
		} else if (words[0] == "show") {
			Show(argument);
		} else if (words[0] == "gizmos") {
			Host.DrawGizmos();
		} else {
			Host.Out.WriteLine(Commands);
			return;
		}
		// Every other command, show included, adds one 0.02 s frame, so a level asked for by a
		// click is swapped in before the next line is read.
		Host.Frame(0.02);
	}

	/// <summary>One line per object whose name starts with the prefix, then the level, time scale and saved keys.</summary>
	static void Show (string prefix) {
		foreach (GameObject o in Host.objects) {
			if (!o.name.StartsWith(prefix, StringComparison.Ordinal)) {
				continue;
			}
			string line = o.name + ": " + (o.activeSelf ? "on" : "off") + " pos=" + o.transform.position + " rot=" + o.transform.eulerAngles;
			Renderer renderer = o.GetComponent<Renderer>();
			if (renderer != null) {
				line += " color=" + renderer.material.color;
			}
			Text text = o.GetComponent<Text>();
			if (text != null) {
				line += " text=\"" + text.text + "\"";
			}
			foreach (Component component in o.GetComponents<Component>()) {
				// Renderer derives from Component, not Behaviour, so it needs its own check.
				if (component is Behaviour && !((Behaviour)component).enabled || component is Renderer && !((Renderer)component).enabled) {
					line += " " + component.GetType().Name + " off";
				}
			}
			RCC_Camera camera = o.GetComponent<RCC_Camera>();
			if (camera != null && camera.playerCar != null) {
				line += " target=" + camera.playerCar.gameObject.name;
			}
			Host.Out.WriteLine(line);
		}
		Host.Out.WriteLine("level=" + Host.level + " timeScale=" + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		string prefs = "prefs:";
		foreach (var pref in Host.prefs) {
			// Keys print in ordinal order, with a comma before each after the first, as "prefs:
			// Stage1=1, Stage14=1"; with no prefs the line is just "prefs:".
			prefs += (prefs == "prefs:" ? " " : ", ") + pref.Key + "=" + pref.Value;
		}
		Host.Out.WriteLine(prefs);
	}
}
