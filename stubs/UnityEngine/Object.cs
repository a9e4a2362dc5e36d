// Stand-in for the Unity engine: objects, game objects, components and scripts, written from what
// the game's scripts call. Not the engine itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	/// <summary>
	/// Only a game object can be passed here: a component fails the cast and throws, whereas Unity
	/// copies the component's game object and returns the matching component of the copy.
	/// </summary>
	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object counts as null, as in the engine.
		public static implicit operator bool (Object o) {
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator == (Object a, Object b) {
			if (!a || !b) {
				return !a && !b;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object o) {
			return ReferenceEquals(this, o);
		}

		public override int GetHashCode () {
			return base.GetHashCode();
		}

		// Takes effect at the end of the frame.
		public static void Destroy (Object o) {
			Engine.destroys.Add(o);
		}

		// The components of that type on the active objects in play.
		public static Object[] FindObjectsOfType (Type type) {
			// Only components are searched here, so a type that no component is an instance of,
			// such as GameObject, gives an empty array, whereas Unity also finds game objects and
			// other loaded objects of that type.
			return Engine.Scripts<Component>().Where(type.IsInstanceOfType).ToArray();
		}

		public static void DontDestroyOnLoad (Object o) {
			GameObject g = o as GameObject ?? ((Component) o).gameObject;
			g.Root.kept = true;
		}

		public static Object Instantiate (Object original) {
			Transform t = ((GameObject) original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		// Copies the object with its children and components; references into the copied hierarchy
		// point to the copy's own parts, and each renderer gets its own material. Then Awake runs.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Copy((GameObject) original, null, map);
			foreach (Object part in map.Values) {
				for (Type type = part.GetType(); type != typeof(Object); type = type.BaseType) {
					foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly)) {
						Object value = field.GetValue(part) as Object;
						if (!ReferenceEquals(value, null) && map.ContainsKey(value)) {
							field.SetValue(part, map[value]);
						}
					}
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (GameObject g in copy.Hierarchy().ToList()) {
				foreach (Component c in g.components.ToList()) {
					Engine.Awake(c);
				}
			}
			return copy;
		}

		static GameObject Copy (GameObject source, Transform parent, Dictionary<Object, Object> map) {
			// The copy keeps the source's name, whereas Unity appends "(Clone)" to the name of the
			// copied root.
			GameObject g = new GameObject(source.name);
			g.layer = source.layer;
			g.active = source.active;
			map[source] = g;
			map[source.transform] = g.transform;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			g.transform.localScale = source.transform.localScale;
			g.transform.Attach(parent);
			foreach (Component c in source.components) {
				if (c is Transform) {
					continue;
				}
				Component k = (Component) c.MemberwiseClone();
				if (k is MonoBehaviour) {
					((MonoBehaviour) k).started = false;
				}
				Renderer r = k as Renderer;
				if (r && r.material) {
					r.material = new Material { name = r.material.name, color = r.material.color };
				}
				g.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in source.transform.children) {
				Copy(child.gameObject, g.transform, map);
			}
			return g;
		}
	}

	public class GameObject : Object {
		public bool active = true;
		public int layer;
		internal bool kept;
		internal bool template;
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		void Attach (Component c) {
			c.gameObject = this;
			components.Add(c);
		}

		internal GameObject Root {
			get { return transform.parent ? transform.parent.gameObject.Root : this; }
		}

		internal IEnumerable<GameObject> Hierarchy () {
			yield return this;
			foreach (Transform child in transform.children.ToList()) {
				foreach (GameObject g in child.gameObject.Hierarchy()) {
					yield return g;
				}
			}
		}

		// During play the new component's Awake runs at once.
		public Component AddComponent (Type type) {
			Component c = (Component) Activator.CreateInstance(type);
			Attach(c);
			if (Engine.playing && !template) {
				Engine.Awake(c);
			}
			return c;
		}

		public T AddComponent<T> () where T : Component {
			return (T) AddComponent(typeof(T));
		}

		public Component GetComponent (string type) {
			return components.Find(c => c.GetType().Name == type);
		}

		public Component GetComponent (Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public Component[] GetComponents (Type type) {
			return components.FindAll(type.IsInstanceOfType).ToArray();
		}

		public Renderer renderer { get { return (Renderer) GetComponent(typeof(Renderer)); } }
		public Camera camera { get { return (Camera) GetComponent(typeof(Camera)); } }
		public Light light { get { return (Light) GetComponent(typeof(Light)); } }
		public AudioSource audio { get { return (AudioSource) GetComponent(typeof(AudioSource)); } }
		public Rigidbody rigidbody { get { return (Rigidbody) GetComponent(typeof(Rigidbody)); } }

		// An active object of the loaded scene or one kept through loads, the oldest first.
		public static GameObject Find (string name) {
			return Engine.objects.Find(g => g.name == name && g.active && !g.template && !g.destroyed);
		}

		// Calls the method on every script of this object and its children; one that returns
		// IEnumerator runs as a coroutine. Where nothing answers, nothing happens.
		public void BroadcastMessage (string methodName) {
			foreach (GameObject g in Hierarchy().ToList()) {
				if (g.active) {
					foreach (Component c in g.components.ToList()) {
						Engine.Invoke(c, methodName);
					}
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }
		public Light light { get { return gameObject.light; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public Component GetComponent (string type) {
			return gameObject.GetComponent(type);
		}

		public Component GetComponent (Type type) {
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print (object message) {
			Engine.Log.Add("" + message);
		}

		/// <summary>
		/// Returns nothing here, while Unity returns a Coroutine that a caller can yield on or pass
		/// to StopCoroutine.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine(this, routine);
		}

		public void StartCoroutine_Auto (IEnumerator routine) {
			Engine.StartCoroutine(this, routine);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) {
		}
	}
}
