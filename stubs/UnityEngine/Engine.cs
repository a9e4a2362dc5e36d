// Stand-in for the Unity engine: what the host calls to run the scripts. It holds the scenes in
// build order, runs frames of 0.02 s with their messages and coroutines, loads scenes and takes the
// touches that the host feeds. Not the engine itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		// Prints and exceptions, as the engine's console shows them.
		public static readonly List<string> Log = new List<string>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static readonly List<Object> destroys = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static int pendingLoad = -1;
		internal static int frame;
		internal static bool playing;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float at;
		}

		// Back to a new engine: no scenes, objects, touches, log or resources; settings as on this
		// machine; preferences kept in the given file.
		public static void Reset (string prefsFile) {
			Log.Clear();
			objects.Clear();
			scenes.Clear();
			destroys.Clear();
			routines.Clear();
			Resources.registered.Clear();
			Input.touches.Clear();
			Input.keyUp = null;
			pendingLoad = -1;
			frame = 0;
			Application.loadedLevel = 0;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.targetFrameRate = 0;
			iPhoneSettings.generation = iPhoneGeneration.Unknown;
			QualitySettings.SetQualityLevel(0);
			PlayerPrefs.path = prefsFile;
		}

		// The scenes in build order: a name and the code that builds it.
		public static void AddScene (string name, Action build) {
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		// Objects that a scene builds as templates take no part in frames until instantiated.
		public static void Prefab (GameObject root) {
			foreach (GameObject g in root.Hierarchy()) {
				g.template = true;
			}
		}

		public static void Resource (string name, Object o) {
			GameObject g = o as GameObject;
			if (g) {
				Prefab(g);
				g.kept = true;
			}
			Resources.registered[name] = o;
		}

		// Loads a scene at once, as the editor's play button would.
		public static void Load (string name) {
			Application.LoadLevel(name);
			LoadPending();
		}

		public static void Load (int index) {
			Application.LoadLevel(index);
			LoadPending();
		}

		// The active objects in play, oldest first.
		public static IEnumerable<GameObject> Objects () {
			return objects.Where(g => g.active && !g.template && !g.destroyed);
		}

		public static T[] Scripts<T> () where T : Component {
			return Objects().SelectMany(g => g.components).OfType<T>().ToArray();
		}

		public static void Frame () {
			playing = true;
			frame++;
			foreach (MonoBehaviour b in Scripts<MonoBehaviour>()) {
				if (!b.started && b.enabled) {
					b.started = true;
					Invoke(b, "Start");
				}
			}
			Call("FixedUpdate");
			Call("Update");
			foreach (Routine r in routines.ToList()) {
				if (!r.owner) {
					routines.Remove(r);
				} else if (r.frame < frame && Time.time >= r.at - 0.0001f) {
					routines.Remove(r);
					Step(r);
				}
			}
			Call("LateUpdate");
			foreach (Object o in destroys.ToList()) {
				Kill(o);
			}
			destroys.Clear();
			LoadPending();
			playing = false;
			Input.touches = Input.touches.Where(t => t.phase != TouchPhase.Ended).Select(t => new Touch { position = t.position, phase = TouchPhase.Stationary }).ToList();
			Input.keyUp = null;
		}

		public static void Wait (float seconds) {
			for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) {
				Frame();
			}
		}

		// Fingers go down at those pixels, for one frame.
		public static void Touch (params Vector2[] at) {
			Input.touches = at.Select(p => new Touch { position = p, phase = TouchPhase.Began }).ToList();
			Frame();
		}

		// The fingers move there, for one frame.
		public static void Move (params Vector2[] to) {
			for (int i = 0; i < to.Length && i < Input.touches.Count; i++) {
				Input.touches[i] = new Touch { position = to[i], deltaPosition = to[i] - Input.touches[i].position, phase = TouchPhase.Moved };
			}
			Frame();
		}

		// Every finger goes up: one frame of Ended, then no touches.
		public static void Lift () {
			Input.touches = Input.touches.Select(t => new Touch { position = t.position, phase = TouchPhase.Ended }).ToList();
			Frame();
		}

		public static void Key (string name) {
			Input.keyUp = name;
			Frame();
		}

		static void Call (string message) {
			foreach (MonoBehaviour b in Scripts<MonoBehaviour>()) {
				if (b.started && b.enabled && b && b.gameObject.active) {
					Invoke(b, message);
				}
			}
		}

		internal static void Awake (Component c) {
			Invoke(c, "Awake");
		}

		// Calls a script's method by name; one that returns IEnumerator runs as a coroutine. An
		// exception goes to the log and the frame goes on.
		internal static void Invoke (Component c, string name) {
			MonoBehaviour b = c as MonoBehaviour;
			if (!b) {
				return;
			}
			string key = c.GetType().FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				m = methods[key] = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			}
			if (m == null) {
				return;
			}
			try {
				IEnumerator routine = m.Invoke(b, null) as IEnumerator;
				if (routine != null) {
					StartCoroutine(b, routine);
				}
			} catch (TargetInvocationException e) {
				Report(e.InnerException, key);
			}
		}

		static void Report (Exception e, string where) {
			Log.Add(e.GetType().Name + ": " + e.Message + " (" + where + ")");
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			Step(new Routine { owner = owner, body = body });
		}

		// Runs the coroutine to its next yield: WaitForSeconds resumes once that time has passed,
		// anything else in the next frame.
		static void Step (Routine r) {
			try {
				if (!r.body.MoveNext()) {
					return;
				}
			} catch (Exception e) {
				Report(e, r.owner.GetType().FullName + " coroutine");
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = frame;
			r.at = wait != null ? Time.time + wait.seconds : 0;
			routines.Add(r);
		}

		static void Kill (Object o) {
			GameObject g = o as GameObject;
			if (!g) {
				o.destroyed = true;
				return;
			}
			foreach (GameObject h in g.Hierarchy().ToList()) {
				h.destroyed = true;
				h.components.ForEach(c => c.destroyed = true);
				objects.Remove(h);
			}
		}

		// A load destroys every object not kept, builds the new scene and runs its Awakes.
		static void LoadPending () {
			bool was = playing;
			while (pendingLoad >= 0) {
				int index = pendingLoad;
				pendingLoad = -1;
				foreach (GameObject g in objects.ToList()) {
					if (!g.Root.kept) {
						Kill(g);
					}
				}
				Application.loadedLevel = index;
				int first = objects.Count;
				playing = false;
				scenes[index].Value();
				playing = true;
				foreach (GameObject g in objects.Skip(first).Where(g => !g.template).ToList()) {
					foreach (Component c in g.components.ToList()) {
						Awake(c);
					}
				}
			}
			playing = was;
		}
	}
}
