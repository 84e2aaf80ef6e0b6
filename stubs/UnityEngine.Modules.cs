// Stand-in for the Unity engine (UnityEngine), not the engine: plain physics, camera, input,
// application, preferences, sound, GUI and ping, as the game's scripts and the host use them.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen {
		public static int width = 800, height = 480, sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Set by the host: the touches of this frame, the tilt, the mouse and the keys released this frame.
	/// </summary>
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration, mousePosition;
		public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Length; } }

		public static bool GetKeyUp (KeyCode key) {
			return keysUp.Contains(key);
		}
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape = 27 }

	public enum RuntimePlatform { WindowsPlayer, Android }

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static readonly List<string> openedURLs = new List<string>();

		public static string loadedLevelName { get; internal set; }

		public static void OpenURL (string url) {
			openedURLs.Add(url);
			Console.WriteLine("open: " + url);
		}

		/// <summary>
		/// Loads the level at the end of this frame.
		/// </summary>
		public static void LoadLevel (string name) {
			PlayerLoop.levelToLoad = name;
		}

		public static void LoadLevel (int index) {
			LoadLevel(PlayerLoop.levels[index]);
		}
	}

	/// <summary>
	/// Kept in memory for the run; a key never set reads 0.
	/// </summary>
	public static class PlayerPrefs {
		public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		public static int GetInt (string key) {
			values.TryGetValue(key, out int value);
			return value;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static void DeleteAll () {
			values.Clear();
		}
	}

	public class Texture : Object {
	}

	/// <summary>
	/// A blank placeholder for the art, with a name.
	/// </summary>
	public class Texture2D : Texture {
		public Texture2D (string name) {
			this.name = name;
		}
	}

	public class AudioClip : Object {
		public AudioClip (string name) {
			this.name = name;
		}
	}

	public class AudioSource : Component {
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot (AudioClip clip) {
			played.Add(clip);
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class GUITexture : Component {
		public Texture texture;

		/// <summary>
		/// Where it shows, in screen pixels.
		/// </summary>
		public Rect pixelInset;

		public bool HitTest (Vector3 screenPosition) {
			return pixelInset.Contains(screenPosition);
		}
	}

	public class GUIText : Component {
		public string text = "";
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1;

		public void AddForce (Vector3 force) {
			velocity += force / mass * Time.deltaTime;
		}
	}

	/// <summary>
	/// An axis-aligned box of the scene's size, centred on its transform's position.
	/// </summary>
	public class Collider : Component {
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);

		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	public class Collision {
		public GameObject gameObject { get; internal set; }
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	/// <summary>
	/// No gravity and no contact response: bodies move by their velocity, and colliders that begin
	/// to overlap a body's collider get OnTriggerEnter, or OnCollisionEnter when neither is a trigger.
	/// </summary>
	public static class Physics {
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			direction = direction.normalized;
			float nearest = float.PositiveInfinity;
			foreach (Collider collider in Object.FindObjectsOfType<Collider>()) {
				Bounds box = collider.bounds;
				float enter = 0, exit = float.PositiveInfinity;
				for (int axis = 0; axis < 3; axis++) {
					float toMin = (box.min[axis] - origin[axis]) / direction[axis], toMax = (box.max[axis] - origin[axis]) / direction[axis];
					enter = Math.Max(enter, Math.Min(toMin, toMax));
					exit = Math.Min(exit, Math.Max(toMin, toMax));
				}
				if (enter <= exit && enter < nearest)
					nearest = enter;
			}
			hitInfo = new RaycastHit { point = origin + direction * nearest };
			return nearest < float.PositiveInfinity;
		}

		internal static void Step () {
			Collider[] colliders = Object.FindObjectsOfType<Collider>();
			foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>()) {
				body.transform.position += body.velocity * Time.deltaTime;
				Collider own = body.collider;
				if (own == null)
					continue;
				foreach (Collider other in colliders) {
					if (other == own || !Overlap(own.bounds, other.bounds)) {
						touching.Remove((own, other));
						continue;
					}
					if (!touching.Add((own, other)))
						continue;
					if (own.isTrigger || other.isTrigger) {
						own.gameObject.SendMessage("OnTriggerEnter", other);
						other.gameObject.SendMessage("OnTriggerEnter", own);
					}
					else {
						own.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other.gameObject });
						other.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = own.gameObject });
					}
				}
			}
		}

		static bool Overlap (Bounds a, Bounds b) {
			for (int axis = 0; axis < 3; axis++)
				if (a.max[axis] <= b.min[axis] || b.max[axis] <= a.min[axis])
					return false;
			return true;
		}
	}

	public class Camera : Component {
		Matrix4x4? projection, worldToCamera;

		/// <summary>
		/// The active camera tagged "MainCamera".
		/// </summary>
		public static Camera main { get { return PlayerLoop.objects.Find(go => go.active && go.tag == "MainCamera")?.camera; } }

		/// <summary>
		/// Unless set: perspective, 60 degrees high, the screen's aspect, from 0.3 to 1000.
		/// </summary>
		public Matrix4x4 projectionMatrix {
			get {
				if (projection != null)
					return projection.Value;
				float f = 1 / MathF.Tan(MathF.PI / 6), near = 0.3f, far = 1000, aspect = (float)Screen.width / Screen.height;
				return Matrix4x4.Rows(new Vector4(f / aspect, 0, 0, 0), new Vector4(0, f, 0, 0), new Vector4(0, 0, (far + near) / (near - far), 2 * far * near / (near - far)), new Vector4(0, 0, -1, 0));
			}
			set { projection = value; }
		}

		/// <summary>
		/// Unless set: from the camera's transform, with camera space looking down -z.
		/// </summary>
		public Matrix4x4 worldToCameraMatrix {
			get {
				if (worldToCamera != null)
					return worldToCamera.Value;
				Vector3 right = transform.TransformDirection(new Vector3(1, 0, 0)), up = transform.TransformDirection(Vector3.up), back = -transform.forward, at = transform.position;
				return Matrix4x4.Rows(new Vector4(right.x, right.y, right.z, -Vector3.Dot(right, at)), new Vector4(up.x, up.y, up.z, -Vector3.Dot(up, at)), new Vector4(back.x, back.y, back.z, -Vector3.Dot(back, at)), new Vector4(0, 0, 0, 1));
			}
			set { worldToCamera = value; }
		}

		public Ray ScreenPointToRay (Vector3 position) {
			Matrix4x4 toWorld = (projectionMatrix * worldToCameraMatrix).inverse;
			float x = position.x / Screen.width * 2 - 1, y = position.y / Screen.height * 2 - 1;
			Vector3 near = toWorld.MultiplyPoint(new Vector3(x, y, -1));
			return new Ray(near, toWorld.MultiplyPoint(new Vector3(x, y, 1)) - near);
		}
	}

	/// <summary>
	/// A real echo request to a numeric address.
	/// </summary>
	public sealed class Ping {
		readonly Task<PingReply> reply;

		public Ping (string address) {
			if (IPAddress.TryParse(address, out IPAddress ip))
				reply = new System.Net.NetworkInformation.Ping().SendPingAsync(ip, 2000);
		}

		public bool isDone { get { return reply != null && reply.IsCompletedSuccessfully && reply.Result.Status == IPStatus.Success; } }
	}
}
