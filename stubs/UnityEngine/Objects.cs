// Stands in for the Unity engine: its objects and components, with no rendering, sound or real physics.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Clones a GameObject at that pose with fresh copies of its components and their public fields,
		/// as Unity copies serialized fields.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject) original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			foreach(Component part in source.components) {
				Component copy = part is Transform ? clone.transform : clone.AddComponent(part.GetType());
				foreach(FieldInfo field in part.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
					field.SetValue(copy, field.GetValue(part));
				}
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) {
			Engine.destroyed.Add((GameObject) obj);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component {
			return (T) AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type) {
			Component part = (Component) Activator.CreateInstance(type);
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(string type) {
			return components.Find(part => part.GetType().Name == type);
		}

		public static GameObject Find(string name) {
			return Engine.scene.Find(obj => obj.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public void Translate(Vector3 translation) {
			position = position + rotation * translation;
		}

		public void Rotate(Vector3 axis, float angle) {
			rotation = rotation * Quaternion.AngleAxis(angle, axis);
		}

		/// <summary>
		/// Turns about the local z, then x, then y axis.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) {
			Rotate(Vector3.up, yAngle);
			Rotate(new Vector3(1, 0, 0), xAngle);
			Rotate(new Vector3(0, 0, 1), zAngle);
		}
	}

	/// <summary>
	/// A sphere trigger whose radius scales with the object's localScale.x.
	/// </summary>
	public class Collider : Component {
		public float radius = 0.5f;

		internal bool Touches(Collider other) {
			Vector3 gap = transform.position - other.transform.position;
			float reach = radius * transform.localScale.x + other.radius * other.transform.localScale.x;
			return gap.x * gap.x + gap.y * gap.y + gap.z * gap.z < reach * reach;
		}
	}

	public class GUIText : Component {
		public string text;
	}

	public class AudioClip : Object {
	}

	/// <summary>
	/// There is no sound device: it prints which clip plays.
	/// </summary>
	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("PlayOneShot " + clip.name);
		}
	}

	public class GUISkin : Object {
	}

	public class Texture : Object {
		public int width;
		public int height;
	}

	/// <summary>
	/// A blank placeholder of that size.
	/// </summary>
	public class Texture2D : Texture {
		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
		}
	}
}
