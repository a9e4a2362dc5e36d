// The host's part: loads scene 0, runs frames and feeds the touches typed on standard input, one
// command a line. It prints the loaded scene's name whenever it changes, and each new log line.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
	/// <summary>
	/// The scene name printed last. It starts null, so the first Report always prints the loaded
	/// scene, even one named "".
	/// </summary>
	static string scene;
	/// <summary>
	/// How many Engine.Log entries have been written so far. Report prints from this index on, so
	/// each log line comes out once.
	/// </summary>
	static int printed;

	public static void Main (string[] args) {
		// Reset comes first because it clears the scene list and resources that Register then
		// fills. It keeps preferences in the file that PlayerPrefs.path already names.
		Engine.Reset(PlayerPrefs.path);
		Scenes.Register();
		// Index 0 is the first scene that Register adds, "Menu". The load runs at once, not at the
		// end of a frame.
		Engine.Load(0);
		Report();
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) {
				continue;
			}
			if (words[0] == "quit") {
				return;
			}
			try {
				Run(words);
			} catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException) {
				Console.WriteLine("error: " + e.Message);
			}
			Report();
		}
	}

	static void Run (string[] words) {
		// The words after the command are joined by single spaces, so "load Level   1" asks for
		// the scene "Level 1".
		string rest = string.Join(" ", words.Skip(1));
		switch (words[0]) {
		case "touch":
			Engine.Touch(Points(words));
			break;
		case "move":
			Engine.Move(Points(words));
			break;
		case "lift":
			Engine.Lift();
			break;
		case "key":
			Engine.Key(words[1]);
			break;
		case "wait":
			Engine.Wait(float.Parse(words[1]));
			break;
		case "load":
			int index;
			// A number loads by build index and anything else by name, so "load 6" loads "Level
			// 1", the seventh scene that Register adds.
			if (int.TryParse(rest, out index)) {
				Engine.Load(index);
			} else {
				Engine.Load(rest);
			}
			break;
		case "show":
			// Shows each object in play whose name starts with the rest; with no rest, every
			// object is shown.
			foreach (GameObject g in Engine.Objects().Where(g => g.name.StartsWith(rest))) {
				Console.WriteLine(Show(g));
			}
			break;
		case "prefs":
			Console.Write(System.IO.File.Exists(PlayerPrefs.path) ? System.IO.File.ReadAllText(PlayerPrefs.path) : "");
			break;
		default:
			throw new FormatException("unknown command: " + words[0]);
		}
	}

	static Vector2[] Points (string[] words) {
		// The command needs at least one X Y pair: "touch 10 20" has 3 words and passes, while
		// "touch 10" and "touch 1 2 3" fail.
		if (words.Length < 3 || words.Length % 2 == 0) {
			throw new FormatException(words[0] + " takes X Y pairs");
		}
		// Pair i is words 1+2i and 2+2i, so "move 1 2 3 4" gives (1, 2) and (3, 4).
		return Enumerable.Range(0, words.Length / 2).Select(i => new Vector2(float.Parse(words[1 + 2 * i]), float.Parse(words[2 + 2 * i]))).ToArray();
	}

	static void Report () {
		while (printed < Engine.Log.Count) {
			Console.WriteLine(Engine.Log[printed++]);
		}
		// Prints only when the name changes, so loading the same scene again prints no scene line.
		if (scene != Application.loadedLevelName) {
			scene = Application.loadedLevelName;
			Console.WriteLine("scene " + Application.loadedLevel + ": " + scene);
		}
	}

	// What a player would see of an object, where to touch it, and its scripts' main state.
	static string Show (GameObject g) {
		Transform t = g.transform;
		string text = g.name + " at " + t.position + " scale " + t.localScale + " turned " + t.eulerAngles;
		Renderer r = g.renderer;
		if (r) {
			text += (r.enabled ? " shown " : " hidden ") + (r.material ? r.material.name + " " + r.material.color : "");
		}
		// Every component is visited. A TextMesh adds its text but, being no MonoBehaviour, gets
		// no field list.
		foreach (Component c in g.GetComponents(typeof(Component))) {
			TextMesh mesh = c as TextMesh;
			if (mesh) {
				text += " text \"" + mesh.text.Replace("\n", " ") + "\"";
			}
			if (!(c is MonoBehaviour)) {
				continue;
			}
			// Only public instance fields that the script's own class declares are read, not
			// inherited ones.
			FieldInfo[] fields = c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
			// The value of a public field named cam, when it holds a Camera; buttons built by
			// Scenes.Button carry the GUI camera there.
			Camera cam = fields.Where(f => f.Name == "cam").Select(f => f.GetValue(c) as Camera).FirstOrDefault();
			if (cam) {
				// This inverts Camera.ScreenToWorldPoint. With orthographicSize 160 a unit is 0.5,
				// so an object at (0, -90) under a camera at the origin is touched at pixel (568,
				// 140).
				float unit = cam.orthographicSize / 320;
				text += " touch " + new Vector2((t.position.x - cam.transform.position.x) / unit + 568, (t.position.y - cam.transform.position.y) / unit + 320);
			}
			// Only bool, int and string fields are listed, as name=value pairs.
			text += " " + c.GetType().Name + "{" + string.Join(" ", fields.Where(f => f.FieldType == typeof(bool) || f.FieldType == typeof(int) || f.FieldType == typeof(string)).Select(f => f.Name + "=" + f.GetValue(c))) + "}";
		}
		return text;
	}
}
