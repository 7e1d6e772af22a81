// Stands in for the Unity engine: its frame loop and the static services that the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// The host's side of the engine: the live scene, the levels and prefabs the host registers, and
	/// the frames it feeds with held keys and clicks.
	/// </summary>
	public static class Engine {
		public static readonly List<GameObject> scene = new List<GameObject>();
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
		public static string level;
		public static bool quit;
		internal static string pendingLevel;
		internal static string keys = "";
		internal static Rect? click;
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>
		/// Takes a built object out of the scene as a template that Resources.Load finds by name.
		/// </summary>
		public static GameObject Prefab(GameObject template) {
			scene.Remove(template);
			prefabs[template.name] = template;
			return template;
		}

		public static void Load(string name) {
			scene.Clear();
			destroyed.Clear();
			touching.Clear();
			level = name;
			levels[name]();
		}

		public static void Hold(string held, int frames) {
			keys = held;
			for(int i = 0; i < frames; i++) {
				Frame();
			}
			keys = "";
		}

		public static void Click(float x, float y) {
			click = new Rect(x, y, 0, 0);
			Frame();
			click = null;
		}

		static void Frame() {
			GUI.drawn.Clear();
			foreach(MonoBehaviour script in Scripts(scene)) {
				if(!script.started) {
					script.started = true;
					Send(script, "Start");
				}
			}
			List<Collider> colliders = scene.SelectMany(obj => obj.components.OfType<Collider>()).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for(int i = 0; i < colliders.Count; i++) {
				for(int j = i + 1; j < colliders.Count; j++) {
					if(colliders[i].Touches(colliders[j])) {
						now.Add((colliders[i], colliders[j]));
						if(!touching.Contains((colliders[i], colliders[j]))) {
							Trigger("OnTriggerEnter", colliders[i], colliders[j]);
						}
					}
				}
			}
			foreach((Collider a, Collider b) in touching) {
				if(!now.Contains((a, b)) && scene.Contains(a.gameObject) && scene.Contains(b.gameObject)) {
					Trigger("OnTriggerExit", a, b);
				}
			}
			touching = now;
			foreach(MonoBehaviour script in Scripts(scene)) {
				if(script.started) {
					Send(script, "Update");
				}
			}
			foreach(MonoBehaviour script in Scripts(scene)) {
				Send(script, "OnGUI");
			}
			scene.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			if(pendingLevel != null) {
				string next = pendingLevel;
				pendingLevel = null;
				Load(next);
			}
		}

		static List<MonoBehaviour> Scripts(IEnumerable<GameObject> objects) {
			return objects.SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Trigger(string message, Collider a, Collider b) {
			foreach(MonoBehaviour script in Scripts(new[] { a.gameObject })) {
				Send(script, message, b);
			}
			foreach(MonoBehaviour script in Scripts(new[] { b.gameObject })) {
				Send(script, message, a);
			}
		}

		/// <summary>
		/// Calls a message by name, private methods included, as Unity does.
		/// </summary>
		static void Send(MonoBehaviour script, string message, params object[] args) {
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method != null) {
				method.Invoke(script, method.GetParameters().Length == 0 ? null : args);
			}
		}
	}

	public static class Time {
		public static float deltaTime = 1f / 60f;
	}

	public static class Input {
		public static bool GetKey(string name) {
			return Engine.keys.Contains(name);
		}
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static void InitState(int seed) {
			generator = new System.Random(seed);
		}

		/// <summary>
		/// The max is excluded.
		/// </summary>
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}

		/// <summary>
		/// Both ends are included.
		/// </summary>
		public static float Range(float min, float max) {
			return min + (max - min) * (float) (generator.Next(int.MaxValue) / (double) (int.MaxValue - 1));
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Screen {
		public static int width = 1600;
		public static int height = 900;
	}

	public static class Resources {
		public static Object Load(string path) {
			return Engine.prefabs.GetValueOrDefault(path);
		}
	}

	public static class Application {
		/// <summary>
		/// At the end of the frame the scene's objects go and the host's builder for that level runs.
		/// </summary>
		public static void LoadLevel(string name) {
			Engine.pendingLevel = name;
		}

		public static void Quit() {
			Engine.quit = true;
		}
	}

	public static class GUI {
		public static GUISkin skin;
		/// <summary>
		/// The buttons drawn in the last frame, each with its rect.
		/// </summary>
		public static readonly List<string> drawn = new List<string>();

		/// <summary>
		/// True in the frame when a click lands inside the rect (top-left origin).
		/// </summary>
		public static bool Button(Rect position, string text) {
			drawn.Add(text + " " + position);
			return Engine.click is Rect point && point.x >= position.x && point.x < position.x + position.width
				&& point.y >= position.y && point.y < position.y + position.height;
		}

		public static bool Button(Rect position, Texture image) {
			return Button(position, image.name);
		}
	}
}
