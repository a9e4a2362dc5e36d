// Stand-in for the Unity engine: the application, its scenes, device, settings, time, saved
// preferences and resources. Not the engine itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

	public enum iPhoneGeneration { Unknown, iPhone3GS, iPhone4, iPhone4S, iPhone5, iPodTouch2Gen, iPodTouch3Gen, iPodTouch4Gen, iPad1Gen, iPad2Gen, iPad3Gen, iPad4Gen, iPadMini1Gen }

	// This machine is no iPhone unless the host says so.
	public static class iPhoneSettings {
		public static iPhoneGeneration generation { get; set; }
	}

	public static class Application {
		public static RuntimePlatform platform { get; set; }
		public static int targetFrameRate { get; set; }
		public static int levelCount { get { return Engine.scenes.Count; } }
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get { return loadedLevel < levelCount ? Engine.scenes[loadedLevel].Key : ""; } }

		// Loads at the end of the frame; the last request of a frame wins.
		public static void LoadLevel (int index) {
			if (index < 0 || index >= levelCount) {
				Engine.Log.Add("Level '" + index + "' couldn't be loaded because it is not in the build");
				return;
			}
			Engine.pendingLoad = index;
		}

		public static void LoadLevel (string name) {
			int index = Engine.scenes.FindIndex(s => s.Key == name);
			if (index < 0) {
				Engine.Log.Add("Level '" + name + "' couldn't be loaded because it is not in the build");
				return;
			}
			LoadLevel(index);
		}

		public static void DontDestroyOnLoad (Object o) {
			Object.DontDestroyOnLoad(o);
		}
	}

	public static class Time {
		public static float time { get { return Engine.frame * deltaTime; } }
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class QualitySettings {
		static int level;

		public static int GetQualityLevel () {
			return level;
		}

		public static void SetQualityLevel (int index) {
			level = index;
		}
	}

	// Kept in a plain text file, one "key=value" a line, that survives between runs.
	public static class PlayerPrefs {
		static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> keys;

		public static string path {
			get { return file; }
			set { file = value; keys = null; }
		}

		static Dictionary<string, int> Keys {
			get {
				if (keys == null) {
					keys = new Dictionary<string, int>();
					if (File.Exists(file)) {
						foreach (string line in File.ReadAllLines(file)) {
							int cut = line.LastIndexOf('=');
							keys[line.Substring(0, cut)] = int.Parse(line.Substring(cut + 1));
						}
					}
				}
				return keys;
			}
		}

		public static int GetInt (string key) {
			int value;
			return Keys.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			Keys[key] = value;
			File.WriteAllLines(file, keys.Select(k => k.Key + "=" + k.Value));
		}

		public static bool HasKey (string key) {
			return Keys.ContainsKey(key);
		}
	}

	// What the host registered under each name.
	public static class Resources {
		internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();

		public static Object Load (string path) {
			Object o;
			return registered.TryGetValue(path, out o) ? o : null;
		}

		public static Object Load (string path, Type type) {
			Object o = Load(path);
			return type.IsInstanceOfType(o) ? o : null;
		}
	}
}
