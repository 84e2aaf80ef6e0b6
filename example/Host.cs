// The host's part, in Unity's place: it builds the scene that is loaded, runs the player loop at a
// fixed frame length and takes the player's commands from standard input, one a line.
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;

public static class Host {

	public const float frameLength = 0.02f;
	public static bool realTime;

	public static void Main () {
		realTime = true;
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Run(line);
			}
			catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	/// <summary>
	/// Loads the first level of the build, "mainmenu".
	/// </summary>
	public static void Start () {
		PlayerLoop.levels = Scenes.levels;
		PlayerLoop.buildScene = Scenes.Build;
		Application.LoadLevel(0);
		Step();
	}

	public static void Run (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.Length == 0 ? "" : words[0]) {
		case "":
			break;
		case "android":
			Application.platform = RuntimePlatform.Android;
			break;
		case "desktop":
			Application.platform = RuntimePlatform.WindowsPlayer;
			break;
		case "touch":
			Vector2 at = new Vector2(Number(words[1]), Number(words[2]));
			Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = at } };
			Step();
			Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = at } };
			Step();
			Input.touches = new Touch[0];
			break;
		case "click":
			GameObject target = GameObject.Find(words[1]);
			if (target == null) {
				Console.WriteLine("nothing named " + words[1]);
				break;
			}
			target.SendMessage("OnMouseEnter");
			target.SendMessage("OnMouseUp");
			target.SendMessage("OnMouseExit");
			Step();
			break;
		case "mouse":
			Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
			break;
		case "tilt":
			Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), 0);
			break;
		case "back":
			Input.keysUp.Add(KeyCode.Escape);
			Step();
			Input.keysUp.Clear();
			break;
		case "wait":
			for (int frame = (int)MathF.Round(Number(words[1]) / frameLength); frame > 0; frame--)
				Step();
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("commands: android, desktop, touch X Y, click NAME, mouse X Y, tilt X Y, back, wait S, show");
			break;
		}
	}

	/// <summary>
	/// One frame, and the first frame of a level that it loaded, which the input of the frame before
	/// does not reach.
	/// </summary>
	static void Step () {
		if (PlayerLoop.Frame(frameLength)) {
			Input.touches = new Touch[0];
			Input.keysUp.Clear();
			PlayerLoop.Frame(frameLength);
		}
		if (realTime)
			Thread.Sleep((int)(frameLength * 1000));
	}

	static float Number (string word) {
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Show () {
		Console.WriteLine("scene: " + Application.loadedLevelName);
		foreach (GUITexture gui in UnityEngine.Object.FindObjectsOfType<GUITexture>()) {
			Rect inset = gui.pixelInset;
			Console.WriteLine(gui.gameObject.name + " [" + inset.x + " " + inset.y + " " + inset.width + " " + inset.height + "] " + gui.texture?.name);
		}
		foreach (GUIText gui in UnityEngine.Object.FindObjectsOfType<GUIText>())
			Console.WriteLine(gui.gameObject.name + ": " + gui.text);
		foreach (var pref in PlayerPrefs.values)
			Console.WriteLine("prefs: " + pref.Key + " = " + pref.Value);
	}
}
