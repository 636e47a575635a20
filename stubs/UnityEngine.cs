// A plain stand-in for the Unity engine: what the scripts call, and a frame loop on simulated time.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public record struct Vector2 (float x, float y) {
		public float magnitude => (float)System.Math.Sqrt(x * x + y * y);
	}

	public record struct Vector3 (float x, float y, float z);

	public class Object {
		public string name;
		public static void DontDestroyOnLoad (GameObject target) { target.kept = true; }
	}

	public class GameObject : Object {
		public static List<GameObject> all = new();
		internal bool kept;
		internal List<Component> components = new();
		public Transform transform;
		public GameObject (string name) { this.name = name; transform = AddComponent<Transform>(); all.Add(this); }
		public static GameObject Find (string name) => all.Find(g => g.name == name);
		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent<Renderer>();
		public T GetComponent<T> () => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T> () => GameObject.all.Where(g => g.transform.Under(transform)).SelectMany(g => g.components.OfType<T>()).ToArray();
	}

	public class Transform : Component {
		public Vector3 position, localScale = new(1, 1, 1);
		public Transform parent;
		internal bool Under (Transform t) => this == t || parent != null && parent.Under(t);
		internal bool kept => gameObject.kept || parent != null && parent.kept;
	}

	public class Texture : Object {}

	public class Material {
		internal Dictionary<string, object> values = new();
		public void SetTexture (string name, Texture value) { values[name] = value; }
		public Texture GetTexture (string name) => values.GetValueOrDefault(name) as Texture;
		public void SetTextureOffset (string name, Vector2 value) { values[name + " offset"] = value; }
		public Vector2 GetTextureOffset (string name) => (Vector2)(values.GetValueOrDefault(name + " offset") ?? new Vector2());
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material sharedMaterial = new();
		Material own;
		public Material material => own ??= sharedMaterial = new Material { values = new(sharedMaterial.values) };
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	public record WaitForSeconds (float seconds);

	public class MonoBehaviour : Component {
		internal bool started;
		internal List<(IEnumerator routine, float due)> waiting = new();
		public void StartCoroutine (IEnumerator routine) {
			// A routine that yields null from Start or Update gets a due time of now, so it
			// resumes in this same frame's resume loop; Unity resumes it on the next frame.
			if (routine.MoveNext()) waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
		internal void Call (string message, params object[] args) {
			// Only non-public methods are found here, so a public Start or Update is never called;
			// Unity calls these messages whatever their access.
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
		}
	}

	public static class Engine {
		internal static MonoBehaviour[] Behaviours () => GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			MonoBehaviour[] behaviours = Behaviours();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started)) {
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in behaviours) b.Call("Update");
			foreach (MonoBehaviour b in Behaviours()) {
				foreach (var w in b.waiting.ToArray().Where(w => Time.time >= w.due)) {
					b.waiting.Remove(w);
					b.StartCoroutine(w.routine);
				}
			}
		}
		// The editor's gizmo pass.
		public static void DrawGizmos () {
			foreach (MonoBehaviour b in Behaviours()) b.Call("OnDrawGizmos");
		}
	}

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Application {
		public static string loadedLevelName;
		// A level is just its name.
		public static void LoadLevel (string name) {
			GameObject.all.RemoveAll(g => !g.transform.kept);
			loadedLevelName = name;
			// OnLevelWasLoaded always receives 0 here, where Unity passes the index of the level
			// that was loaded.
			foreach (MonoBehaviour b in Engine.Behaviours()) b.Call("OnLevelWasLoaded", 0);
		}
		public static void LoadLevelAdditive (string name) { loadedLevelName = name; }
	}

	public static class Gizmos {
		public static List<(Vector3 position, string icon)> drawn = new();
		public static void DrawIcon (Vector3 center, string name, bool allowScaling) { drawn.Add((center, name)); }
	}

	public static class Random {
		/// <summary>
		/// NextSingle never returns 1, so max is never reached; Unity's float Range includes max.
		/// </summary>
		public static float Range (float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
	}

	public static class Debug {
		public static void Log (object message) { System.Console.WriteLine(message); }
	}
}
