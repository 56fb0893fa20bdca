// The start: plays the part of Unity's player for the game. It loads Mainmenu, then takes a player's input as typed
// commands, one a line, from standard input (README lists them).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		// Load looks scenes up by name in this list, so the list must be set before the first
		// Load.
		Engine.BuildList = Scenes.List;
		Engine.Load("Mainmenu");
		Engine.Frame();
		string line;
		// Ends at the end of input, or once a script calls Application.Quit, which sets HasQuit.
		while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		// Find sees only objects active in the hierarchy, so naming an inactive object leaves
		// target null and sends the command to the error case below.
		var target = words.Length > 1 ? GameObject.Find(words[1]) : null;
		switch (words[0])
		{
			case "send" when target != null && words.Length > 2:
				// The optional fourth word is passed as a string; for example, "send Levels
				// ButtonClick 3" passes "3".
				target.SendMessage(words[2], words.Length > 3 ? words[3] : null);
				Engine.Frame();
				break;
			case "enter" when target != null:
			case "exit" when target != null:
				var car = GameObject.FindGameObjectWithTag("playernew");
				// Sends the Collider of the first active object tagged playernew, or null when no
				// such object is active.
				target.SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", car?.GetComponent<Collider>());
				Engine.Frame();
				break;
			// Case is ignored, so "key escape" works; Press itself steps two frames.
			case "key" when words.Length > 1 && Enum.TryParse(words[1], true, out KeyCode key):
				Engine.Press(key);
				break;
			case "wait" when words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
				// Seconds become 0.02 s frames, rounded: "wait 1" steps 50 frames and "wait 0.005"
				// steps none.
				for (int frame = 0; frame < Math.Round(seconds / 0.02f); frame++)
				{
					Engine.Frame();
				}
				break;
			case "show" when words.Length == 1:
				Show();
				break;
			case "show" when target != null:
				Console.WriteLine(target.name + ": position " + target.transform.position + ", angles " + target.transform.eulerAngles);
				break;
			case "send":
			case "enter":
			case "exit":
			case "show":
				Console.WriteLine("no active object " + (words.Length > 1 ? words[1] : "named"));
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	static void Show()
	{
		Console.WriteLine(FormattableString.Invariant($"scene {SceneManager.GetSceneAt(0).name}, timeScale {Time.timeScale}, volume {AudioListener.volume}"));
		Console.WriteLine("prefs: " + string.Join(", ", PlayerPrefs.values.Select(pref => pref.Key + " " + pref.Value)));
		// Only root objects start a walk; the overload below prints each child two spaces further
		// in, including inactive children.
		foreach (var go in Engine.objects.Where(go => go.transform.parent == null))
		{
			Show(go.transform, "");
		}
	}

	static void Show(Transform t, string indent)
	{
		var go = t.gameObject;
		var line = indent + go.name + (go.activeSelf ? "" : " (inactive)");
		foreach (var component in go.components)
		{
			// Text is tested before Behaviour, so a disabled Text still shows its text rather than
			// "disabled".
			line += component is Text text ? " text \"" + text.text + "\""
				: component is Button button ? (button.interactable ? " open" : " closed")
				: component is AudioSource source && source.isPlaying ? " playing " + source.clip.name
				: component is Behaviour behaviour && !behaviour.enabled ? " " + behaviour.GetType().Name + " disabled"
				: "";
		}
		Console.WriteLine(line);
		foreach (var child in t.children)
		{
			Show(child, indent + "  ");
		}
	}
}
