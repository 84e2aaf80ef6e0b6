// Stand-in for the Unity engine (UnityEngine), not the engine: game objects, components, messages,
// coroutines and the player loop that the host runs one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// The components of type T on the active objects of the loaded scene.
		/// </summary>
		public static T[] FindObjectsOfType<T> () where T : Component {
			List<T> found = new List<T>();
			foreach (GameObject go in PlayerLoop.objects.ToArray())
				if (go.active)
					foreach (Component component in go.components)
						if (component is T t)
							found.Add(t);
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public bool active = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			// Adding a component calls no Awake or OnEnable here, unlike Unity, which runs Awake
			// at once; the first call a behaviour gets is Start in the next PlayerLoop.Frame.
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components)
				if (component is T t)
					return t;
			return null;
		}

		public static GameObject Find (string name) {
			return PlayerLoop.objects.Find(go => go.active && go.name == name);
		}

		/// <summary>
		/// Calls the method of that name, public or not, on every behaviour of this object.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			// Behaviours that lack the method are passed over silently, unlike Unity, whose
			// default SendMessage logs an error when no component receives it.
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour behaviour)
					behaviour.Call(methodName, value);
		}

		public void SetActiveRecursively (bool state) {
			active = state;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(state);
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public bool active {
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine) {
			Coroutine coroutine = new Coroutine(routine);
			if (coroutine.Step())
				PlayerLoop.coroutines.Add(coroutine);
			return coroutine;
		}

		internal void Call (string methodName, object value) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
			if (method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null) is IEnumerator routine)
				StartCoroutine(routine);
		}
	}

	public class YieldInstruction {
	}

	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction {
		readonly IEnumerator routine;
		float waitLeft;
		int frameYielded;

		internal Coroutine (IEnumerator routine) {
			this.routine = routine;
		}

		/// <summary>
		/// Runs the routine to its next yield; false once it has ended.
		/// </summary>
		internal bool Step () {
			if (!routine.MoveNext())
				return false;
			frameYielded = PlayerLoop.frameCount;
			// Only WaitForSeconds is waited out. Any other value, a yielded Coroutine too, resumes
			// on the next frame, unlike Unity, which waits for a yielded Coroutine to end.
			waitLeft = routine.Current is WaitForSeconds wait ? wait.seconds : 0;
			return true;
		}

		/// <summary>
		/// Its part of a frame: it goes on once a frame has passed and its wait, in scaled time, is over.
		/// </summary>
		internal bool Tick () {
			if (frameYielded == PlayerLoop.frameCount)
				return true;
			waitLeft -= Time.deltaTime;
			return waitLeft > 0.0001f || Step();
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position { get; set; }

		/// <summary>
		/// Degrees, applied about z, then x, then y, as in Unity.
		/// </summary>
		public Vector3 eulerAngles { get; set; }

		public Transform parent {
			get { return parentTransform; }
			// This only records the link for SetActiveRecursively; position and rotation stay
			// apart from the parent's, unlike Unity, where a child moves with its parent.
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 forward {
			get { return TransformDirection(Vector3.forward); }
			set {
				Vector3 direction = value.normalized;
				eulerAngles = new Vector3(-MathF.Asin(direction.y), MathF.Atan2(direction.x, direction.z), 0) * (180 / MathF.PI);
			}
		}

		public void Rotate (float xAngle, float yAngle, float zAngle, Space relativeTo) {
			System.Numerics.Quaternion turn = Rotation(new Vector3(xAngle, yAngle, zAngle));
			System.Numerics.Quaternion turned = relativeTo == Space.World ? turn * Rotation(eulerAngles) : Rotation(eulerAngles) * turn;
			System.Numerics.Matrix4x4 m = System.Numerics.Matrix4x4.CreateFromQuaternion(turned);
			Vector3 angles = new Vector3(MathF.Asin(-Math.Clamp(m.M32, -1, 1)), MathF.Atan2(m.M31, m.M33), MathF.Atan2(m.M12, m.M22)) * (180 / MathF.PI);
			eulerAngles = new Vector3((angles.x + 360) % 360, (angles.y + 360) % 360, (angles.z + 360) % 360);
		}

		public void Translate (Vector3 translation) {
			position += TransformDirection(translation);
		}

		internal Vector3 TransformDirection (Vector3 direction) {
			System.Numerics.Vector3 v = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(direction.x, direction.y, direction.z), Rotation(eulerAngles));
			return new Vector3(v.X, v.Y, v.Z);
		}

		static System.Numerics.Quaternion Rotation (Vector3 degrees) {
			Vector3 radians = degrees * (MathF.PI / 180);
			return System.Numerics.Quaternion.CreateFromYawPitchRoll(radians.y, radians.x, radians.z);
		}
	}

	public enum Space { World, Self }

	public sealed class ExecuteInEditMode : Attribute {
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute {
		public readonly Type requiredComponent;

		public RequireComponent (Type requiredComponent) {
			this.requiredComponent = requiredComponent;
		}
	}

	/// <summary>
	/// The host's side of the engine: the loaded scene's objects, and the player loop, run one frame
	/// at a time. The host names the levels in build order and builds each one that is loaded.
	/// </summary>
	public static class PlayerLoop {
		public static string[] levels = new string[0];
		public static Action<string> buildScene;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static string levelToLoad;
		internal static int frameCount;

		/// <summary>
		/// One frame of that length in seconds; true when it ended by loading a level.
		/// </summary>
		public static bool Frame (float length) {
			frameCount++;
			Time.deltaTime = length * Time.timeScale;
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Call("Start", null);
				}
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
				if (behaviour.started && behaviour.gameObject.active)
					behaviour.Call("Update", null);
			// Coroutines keep running when their object is made inactive, unlike Unity, which
			// stops them on deactivation.
			foreach (Coroutine coroutine in coroutines.ToArray())
				if (!coroutine.Tick())
					coroutines.Remove(coroutine);
			// Physics and its trigger and collision messages come after Update here, unlike Unity,
			// which steps physics before Update.
			Physics.Step();
			foreach (Camera camera in Object.FindObjectsOfType<Camera>())
				camera.gameObject.SendMessage("OnPreCull");
			string level = levelToLoad;
			levelToLoad = null;
			if (level == null)
				return false;
			if (Array.IndexOf(levels, level) < 0) {
				Debug.Log("Level '" + level + "' is not in the build");
				return false;
			}
			objects.Clear();
			coroutines.Clear();
			Physics.touching.Clear();
			Application.loadedLevelName = level;
			Console.WriteLine("load: " + level);
			buildScene(level);
			return true;
		}
	}
}
