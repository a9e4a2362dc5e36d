// Stand-in for the Unity engine: touches and keys as the host feeds them. Not the engine itself.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input {
		internal static List<Touch> touches = new List<Touch>();
		internal static string keyUp;

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch (int index) {
			return touches[index];
		}

		// True in the frame that the host releases that key.
		public static bool GetKeyUp (string name) {
			return keyUp == name;
		}
	}

	public enum iPhoneTouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct iPhoneTouch {
		public Vector2 positionDelta;
		public Vector2 deltaPosition;
		public iPhoneTouchPhase phase;
	}

	// The same touches under the older names.
	public static class iPhoneInput {
		public static iPhoneTouch[] touches {
			get {
				return Input.touches.Select(t => new iPhoneTouch { positionDelta = t.deltaPosition, deltaPosition = t.deltaPosition, phase = (iPhoneTouchPhase) t.phase }).ToArray();
			}
		}
	}
}
