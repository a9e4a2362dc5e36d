// Stand-in for the Unity engine: cameras, looks, light, sound and bodies, with no drawing, audio or
// physics behind them. Not the engine itself.
using System.Collections.Generic;

namespace UnityEngine {

	// An orthographic view of a 1136 x 640 pixel screen; orthographicSize is half its height in
	// world units.
	public class Camera : Behaviour {
		public float orthographicSize = 320;

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			float unit = orthographicSize / 320;
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - 568) * unit, c.y + (position.y - 320) * unit, position.z);
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material;
	}

	public class Material : Object {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class Light : Behaviour {
		public float intensity = 1;
	}

	public class Rigidbody : Component {
		public bool freezeRotation;
		public Vector3 angularVelocity;

		public void AddTorque (float x, float y, float z) {
			angularVelocity = angularVelocity + new Vector3(x, y, z);
		}
	}

	// PlayOneShot plays nothing: it records the clip and the time for the host.
	public class AudioSource : Behaviour {
		public float volume = 1;
		public readonly List<KeyValuePair<AudioClip, float>> played = new List<KeyValuePair<AudioClip, float>>();

		public void PlayOneShot (AudioClip clip) {
			played.Add(new KeyValuePair<AudioClip, float>(clip, Time.time));
		}
	}

	// A blank clip whose length the scene sets.
	public class AudioClip : Object {
		public float length;
	}
}
