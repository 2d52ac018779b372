/*
 * Stands in for the player and for outside callers. Start registers the scenes and opens the first
 * one. Each Command line is split into a verb and one argument, which then loads a scene, runs
 * frames, taps an object, adds kills, deals damage or prints the state. Game time moves only
 * through Engine.Run, so Update and timers advance only when a line asks for it.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The commands that stand for the player and for the scripts that are not part of this code: the
/// menu's scene buttons, NGUI's taps, the enemies' kills and their fire.
/// </summary>
public static class Game
{
	public static void Start ()
	{
		Scenes.Register ();
		Engine.LoadFirstScene ();
	}

	public static void Command (string line)
	{
		// A blank line gives no words and is ignored, and any words after the second are dropped.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string argument = words.Length > 1 ? words [1] : "";
		// The invariant culture makes "0.25" parse the same under every locale. A failed parse
		// leaves isNumber false, so wait, kill and hit with a bad number fall through to the
		// default message.
		bool isNumber = float.TryParse (argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float number);
		switch (words [0]) {
		case "load":
			Application.LoadLevel (argument);
			// LoadLevel only marks the scene as pending, and the engine loads it at the end of a
			// frame, so one frame is run here.
			Engine.Run (Engine.FrameLength);
			break;
		case "wait" when isNumber:
			Engine.Run (number);
			break;
		case "click" when GameObject.Find (argument) != null:
			// NGUI sends OnClick to the tapped object within a frame.
			GameObject.Find (argument).SendMessage ("OnClick");
			Engine.Run (Engine.FrameLength);
			break;
		case "kill" when isNumber && GameObject.Find ("Score") != null:
			// The cast truncates, so "kill 2.7" adds 2.
			GameObject.Find ("Score").GetComponent<Score> ().noOfEnemiesKilled += (int)number;
			break;
		case "hit" when isNumber && GameObject.Find ("Player") != null:
			GameObject.Find ("Player").GetComponent<PlayerHealth> ().DecreasePlayerHealth (number);
			break;
		case "show":
			Show ();
			break;
		default:
			Console.WriteLine ("not understood: '" + line.Trim () + "' (load SCENE, wait SECONDS, click NAME, kill N, hit V or show;"
				+ " NAME an active object, kill and hit in a gameplay scene)");
			break;
		}
	}

	static void Show ()
	{
		Console.WriteLine ("scene: " + Application.loadedLevelName);
		// Active objects that share a name print once with a count, so three active
		// "soldier(Clone)" give "soldier(Clone) x3".
		Console.WriteLine ("objects: " + string.Join (", ", Engine.Objects.Where (o => o.activeSelf).GroupBy (o => o.name)
			.Select (g => g.Count () > 1 ? g.Key + " x" + g.Count () : g.Key)));
		Score score = GameObject.Find ("Score")?.GetComponent<Score> ();
		if (score != null)
			Console.WriteLine ("target: " + score.target.text + ", kills: " + score.killEnemy.text);
		UISlider health = GameObject.Find ("HealthBar")?.GetComponent<UISlider> ();
		if (health != null)
			Console.WriteLine (FormattableString.Invariant ($"health: {health.sliderValue}"));
		Console.WriteLine (FormattableString.Invariant ($"timeScale: {Time.timeScale}, volume: {AudioListener.volume}"));
		Console.WriteLine ("prefs: " + string.Join (", ", Engine.StoredPrefs.Select (p => p.Key + "=" + p.Value)));
	}
}
