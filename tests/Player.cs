using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's scenes as a player would, by touches on the screen's pixels.
static class Player {
	// A new engine holding the example's scenes, with its own preferences file, at that scene.
	public static void Start (string scene) {
		Engine.Reset(Path.GetTempFileName());
		Scenes.Register();
		Engine.Load(scene);
	}

	public static void Tap (float x, float y) {
		Engine.Touch(new Vector2(x, y));
		Engine.Lift();
	}

	// One finger, from the middle of the screen or from the given pixel, turns the orbit camera by
	// that pitch and yaw, in degrees.
	public static void Turn (float pitch, float yaw, float x = 568, float y = 320) {
		Engine.Touch(new Vector2(x, y));
		Engine.Move(new Vector2(x + yaw / 5, y - pitch / 2.4f));
		Engine.Lift();
	}

	// Runs frames until the condition holds, for at most that many seconds.
	public static bool Until (Func<bool> condition, float seconds = 8) {
		for (int i = 0; i < seconds / Time.deltaTime && !condition(); i++) {
			Engine.Frame();
		}
		return condition();
	}

	public static T Get<T> (string name) where T : Component {
		return (T) GameObject.Find(name).GetComponent(typeof(T));
	}

	public static Manager Manager { get { return Get<Manager>("Manager"); } }

	public static T Part<T> (string group, string name) where T : Component {
		return (T) GameObject.Find(group).transform.FindChild(name).GetComponent(typeof(T));
	}

	// From the menu, so that the sound is set as a player finds it, level 1 played to its end.
	public static void PlayLevelOne () {
		Start("Menu");
		Engine.Load("Level 1");
		Engine.Wait(2.1f);
		Turn(24, 90);
		Assert.True(Until(() => Manager.end));
	}

	public static void NoExceptions () {
		Assert.DoesNotContain(Engine.Log, line => line.Contains("Exception"));
	}
}
