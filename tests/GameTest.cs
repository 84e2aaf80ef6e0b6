using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh in "mainmenu", as the example does, with no saved preferences.
/// </summary>
public abstract class GameTest {

	protected GameTest () {
		PlayerPrefs.DeleteAll();
		Input.touches = new Touch[0];
		Input.acceleration = Input.mousePosition = Vector3.zero;
		Application.platform = RuntimePlatform.WindowsPlayer;
		Application.openedURLs.Clear();
		Time.timeScale = 1;
		Host.Start();
	}

	protected static void Run (params string[] commands) {
		foreach (string command in commands)
			Host.Run(command);
	}

	protected static void Frames (int count) {
		for (int i = 0; i < count; i++)
			PlayerLoop.Frame(Host.frameLength);
	}

	protected static void Load (string level) {
		Application.LoadLevel(level);
		Run("wait 0.02");
	}

	/// <summary>
	/// Touches the screen for one frame in that phase.
	/// </summary>
	protected static void Touch (TouchPhase phase, float x, float y) {
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
		Frames(1);
		Input.touches = new Touch[0];
	}

	/// <summary>
	/// Loads a scene with nothing in it, for the parts that no scene of the example holds.
	/// </summary>
	protected static void EmptyScene () {
		PlayerLoop.buildScene = level => { };
		Application.LoadLevel("select level");
		Frames(1);
	}

	protected static T Get<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static string Texture (string name) {
		return Get<GUITexture>(name).texture.name;
	}

	protected static int Played (string name) {
		return Get<AudioSource>(name).played.Count;
	}
}
